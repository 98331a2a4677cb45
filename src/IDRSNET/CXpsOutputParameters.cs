namespace IDRSNET
{
    public partial class CXpsOutputParameters : CIhqcEnabledOutputParameters
    {
        /// <summary>
        /// Creates the native XPS parameters; the base holds them as its native parameters.
        /// </summary>
        public unsafe CXpsOutputParameters()
        {
            m_pUnmanagedObject = (IDRS.CDocumentOutputParameters*)IDRS.NativeHeap.New<IDRS.CXpsOutputParameters>();
        }

        public unsafe eXpsType XpsType
        {
            get
            {
                try
                {
                    return (eXpsType)((IDRS.CXpsOutputParameters*)m_pUnmanagedObject)->GetXpsType();
                }
                finally
                {
                    System.GC.KeepAlive(this);
                }
            }
            set
            {
                ((IDRS.CXpsOutputParameters*)m_pUnmanagedObject)->SetXpsType((int)value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// XPS 출력 종류
        /// </summary>
        public enum eXpsType
        {
            /// <summary>
            /// 드로잉 파일과 OCR 파일 생성
            /// </summary>
            XPS_IMAGE_TEXT,
            /// <summary>
            /// OCR 파일만 생성
            /// </summary>
            XPS_TEXT,
            /// <summary>
            /// OCR 파일을 Drawing XML 파일에 삽입
            /// </summary>
            XPS_TEXT_IMAGE,
            /// <summary>
            /// 드로잉 파일 생성후 IHQC 적용
            /// </summary>
            XPS_IMAGE_TEXT_IHQC
        };

        public override CIhqcParameters IhqcParameters
        {
            get { return base.IhqcParameters; }
            set
            {
                // IHQC applies only to XPS_IMAGE_TEXT_IHQC output. Any other XpsType makes the
                // setter throw InvalidArgs, so set XpsType first. The getter does no such check.
                if (XpsType != eXpsType.XPS_IMAGE_TEXT_IHQC)
                    throw new CIDRSException("", 0, ErrorCode.InvalidArgs);

                base.IhqcParameters = value;
            }
        }
    }
}
