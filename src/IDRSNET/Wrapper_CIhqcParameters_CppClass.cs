using System;

namespace IDRSNET
{
    /// <summary>
    /// Output parameters that can take IHQC parameters: the base of the PDF and XPS parameters.
    /// </summary>
    public abstract class CIhqcEnabledOutputParameters : CDocumentOutputParameters
    {
        internal CIhqcParameters m_objIhqcParameters;

        /// <summary>
        /// The setter hands the IHQC parameters' native object to the native output parameters and
        /// keeps the wrapper, which the getter gives back.
        /// </summary>
        public virtual unsafe CIhqcParameters IhqcParameters
        {
            get
            {
                return m_objIhqcParameters;
            }
            set
            {
                m_pUnmanagedObject->SetIhqcParameters(value == null ? null : value.m_pUnmanagedObject);
                m_objIhqcParameters = value;
                GC.KeepAlive(this);
            }
        }
    };
}
