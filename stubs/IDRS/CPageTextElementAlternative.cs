// Stand-in for the native engine library that IDRSNET wraps: a text alternative, a solution held as
// a wide native string that it owns, with its confidence level.
namespace IDRS
{
    public unsafe struct CPageTextElementAlternative
    {
        private char* m_pSolution;
        private byte m_uiConfidenceLevel;

        public static CPageTextElementAlternative* Create(string strSolution, byte uiConfidenceLevel)
        {
            CPageTextElementAlternative* p = NativeHeap.New<CPageTextElementAlternative>();
            p->m_pSolution = NativeHeap.NewString(strSolution, p);
            p->m_uiConfidenceLevel = uiConfidenceLevel;
            return p;
        }

        public char* GetSolution()
        {
            return m_pSolution;
        }

        public byte GetConfidenceLevel()
        {
            return m_uiConfidenceLevel;
        }

        public void SetConfidenceLevel(byte uiConfidenceLevel)
        {
            m_uiConfidenceLevel = uiConfidenceLevel;
        }
    }
}
