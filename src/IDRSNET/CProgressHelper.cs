using System.Runtime.InteropServices;

namespace IDRSNET
{
    /// <summary>
    /// The native progress of one recognition call: the engine's progress comes first, so the
    /// engine calls it, and each call reaches the CProgress that the GCHandle holds.
    /// </summary>
    internal unsafe struct CProgressHelper
    {
        private IDRS.CProgress m_objProgress;

        private GCHandle m_hProgress;

        /// <summary>
        /// Gives null for a null progress, so the engine runs without one.
        /// </summary>
        internal static CProgressHelper* Create(CProgress argProgress)
        {
            if (argProgress == null)
            {
                return null;
            }
            CProgressHelper* pHelper = IDRS.NativeHeap.New<CProgressHelper>();
            pHelper->m_objProgress.m_pfnBeginPhase = &BeginPhase;
            pHelper->m_objProgress.m_pfnEndPhase = &EndPhase;
            pHelper->m_objProgress.m_pfnReportPercent = &ReportPercent;
            pHelper->m_objProgress.m_pfnGetAbortFlag = &GetAbortFlag;
            pHelper->m_hProgress = GCHandle.Alloc(argProgress);
            return pHelper;
        }

        internal static void Free(ref CProgressHelper* pHelper)
        {
            if (pHelper != null)
            {
                pHelper->m_hProgress.Free();
                IDRS.NativeHeap.Release(ref pHelper);
            }
        }

        private static CProgress Target(IDRS.CProgress* pProgress)
        {
            return (CProgress)((CProgressHelper*)pProgress)->m_hProgress.Target;
        }

        private static void BeginPhase(IDRS.CProgress* pProgress, IDRS.IDRS_PROCESS_PHASE ePhase)
        {
            Target(pProgress).BeginPhase((ProcessPhase)ePhase);
        }

        private static void EndPhase(IDRS.CProgress* pProgress, IDRS.IDRS_PROCESS_PHASE ePhase)
        {
            Target(pProgress).EndPhase((ProcessPhase)ePhase);
        }

        private static void ReportPercent(IDRS.CProgress* pProgress, int iComplete)
        {
            Target(pProgress).ReportPercent(iComplete);
        }

        private static bool GetAbortFlag(IDRS.CProgress* pProgress)
        {
            return Target(pProgress).GetAbortFlag();
        }
    }
}
