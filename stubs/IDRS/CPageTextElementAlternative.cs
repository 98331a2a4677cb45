// Stand-in for the native engine library that IDRSNET wraps: a text alternative, a solution held as
// a wide native string with its confidence level.
namespace IDRS
{
    public unsafe struct CPageTextElementAlternative
    {
        private char* m_pSolution;
        private byte m_uiConfidenceLevel;

        public static CPageTextElementAlternative* Create(string strSolution, byte uiConfidenceLevel)
        {
            CPageTextElementAlternative* p = NativeHeap.New<CPageTextElementAlternative>();
            p->m_pSolution = NativeHeap.NewString(strSolution);
            p->m_uiConfidenceLevel = uiConfidenceLevel;
            return p;
        }

        /// <summary>
        /// Frees the solution and the alternative, and clears p; a null p is left alone.
        /// </summary>
        public static void Destroy(ref CPageTextElementAlternative* p)
        {
            if (p != null)
            {
                NativeHeap.Release(ref p->m_pSolution);
                NativeHeap.Release(ref p);
            }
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
