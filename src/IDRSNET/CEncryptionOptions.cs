/*
 * Wraps native encryption options as document output parameters and declares the choices for
 * encryption strength, printing rights and editing rights. Disposal first releases this class's
 * native object. It then disposes the base from a finally block, so the base's release still runs
 * if this class's release throws.
 */
using System.Runtime.CompilerServices;
using IDRS;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    public partial class CEncryptionOptions : CDocumentOutputParameters
    {
        public enum eEncryptionLevel
        {
            NONE,
            DEFAULT,
            RC4_128,
            AES_128
        }

        public enum ePrintingAllowed
        {
            NO_PRINTING,
            LOW_RESOLUTION,
            HIGH_RESOLUTION
        }

        public enum eChangesAllowed
        {
            NO_CHANGES,
            INSERTING_DELETING_ROTATING,
            FILLING_FORMS_SIGNING,
            COMMENTING_FILLING_FORMS_SIGNING,
            ANY_EXCEPT_EXTRACTING
        }

        /// <summary>
        /// Held apart from the inherited parameters pointer; this class releases it before the base
        /// disposes.
        /// </summary>
        internal unsafe IDRS.CEncryptionOptions* m_pUnmanagedObject;

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseUnmanagedObject();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseUnmanagedObject();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

    }
}
