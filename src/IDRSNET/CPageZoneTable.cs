/*
 * Adds table-specific state to a zone created with the table zone type: row and column counts,
 * read and written straight on the native zone, and a managed cell list. Each accessor casts the
 * base zone pointer to a native table and keeps the wrapper alive with GC.KeepAlive until the
 * Module1 call returns. Dispose drops the cell list, then in finally hands off to CPageZone's
 * Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    public partial class CPageZoneTable : CPageZone
    {
        /// <summary>
        /// Creates a native table zone, which the base zone owns.
        /// </summary>
        public CPageZoneTable() : base(IDRS.IDRS_ZONE_TYPE.IDRS_ZONE_TYPE_TABLE)
        {
        }

        /// <summary>
        /// Drops what this layer holds; the base zone frees the native zone.
        /// </summary>
        private void ReleaseNative()
        {
            // Clears only the reference; the cell wrappers are not disposed here.
            m_xCells = null;
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        public unsafe int ColumnNumber
        {
            get
            {
                int result;
                try
                {
                    // The cast relies on the zone having been created as a table, as the
                    // constructor does.
                    result = Module1.GetTableColumnNumber((IDRS.CPageZoneTable*)base.m_pUnmanagedObject);
                }
                finally
                {
                    GC.KeepAlive(this);
                }
                return result;
            }

            set
            {
                try
                {
                    // Writes the value as it is; no range check is made on this side.
                    Module1.SetTableColumnNumber((IDRS.CPageZoneTable*)base.m_pUnmanagedObject, value);
                }
                finally
                {
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe int RowNumber
        {
            get
            {
                int result;
                try
                {
                    result = Module1.GetTableRowNumber((IDRS.CPageZoneTable*)base.m_pUnmanagedObject);
                }
                finally
                {
                    GC.KeepAlive(this);
                }
                return result;
            }

            set
            {
                try
                {
                    Module1.SetTableRowNumber((IDRS.CPageZoneTable*)base.m_pUnmanagedObject, value);
                }
                finally
                {
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// The finally keeps the base zone's disposal running even if clearing the cell list
        /// throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }

            try
            {
                ReleaseNative();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        internal IPageElementList<CPageTableCell> m_xCells;
    }
}
