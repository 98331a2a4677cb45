// Stand-in for the native engine library that IDRSNET wraps: a page made of image lines, the
// progress that the engine reports to, and a plain recognizer with one engine. Layout analysis finds
// text zones, each a run of consecutive lines that hold a non-zero byte; recognition goes over the
// zones and marks each recognized. Reading the text format is not modelled.
using System.Runtime.CompilerServices;

namespace IDRS
{
    public enum IDRS_RECOGNITION_ENGINE
    {
        Standard
    }

    public enum IDRS_PROCESS_PHASE
    {
        LayoutAnalysis,
        Recognition
    }

    /// <summary>
    /// The progress that the engine calls; a caller's progress starts with it.
    /// </summary>
    public unsafe struct CProgress
    {
        public delegate*<CProgress*, IDRS_PROCESS_PHASE, void> m_pfnBeginPhase;
        public delegate*<CProgress*, IDRS_PROCESS_PHASE, void> m_pfnEndPhase;
        public delegate*<CProgress*, int, void> m_pfnReportPercent;
        public delegate*<CProgress*, bool> m_pfnGetAbortFlag;
    }

    public unsafe struct CPage
    {
        /// <summary>
        /// A zone: its first line, its number of lines, and whether it was recognized.
        /// </summary>
        public struct Zone
        {
            public uint m_uiFirstLine;
            public uint m_uiLineCount;
            public bool m_bRecognized;
        }

        private byte* m_pPixels;
        private uint m_uiLineCount;
        private uint m_uiByteWidth;
        private NativeList<Zone> m_xZones;

        public static CPage* Create(uint uiLineCount, uint uiByteWidth)
        {
            CPage* p = NativeHeap.New<CPage>();
            p->m_pPixels = NativeHeap.NewArray<byte>((long)uiLineCount * uiByteWidth, p);
            p->m_uiLineCount = uiLineCount;
            p->m_uiByteWidth = uiByteWidth;
            return p;
        }

        /// <summary>
        /// Copies a line's bytes, as many as the line holds; the rest stays zero.
        /// </summary>
        public void SetLine(uint uiLine, byte* pLine, uint uiBytes)
        {
            System.Buffer.MemoryCopy(pLine, m_pPixels + (long)uiLine * m_uiByteWidth, m_uiByteWidth, System.Math.Min(uiBytes, m_uiByteWidth));
        }

        public uint GetLineCount()
        {
            return m_uiLineCount;
        }

        public bool IsLineInked(uint uiLine)
        {
            return System.MemoryExtensions.ContainsAnyExcept(new System.ReadOnlySpan<byte>(m_pPixels + (long)uiLine * m_uiByteWidth, (int)m_uiByteWidth), (byte)0);
        }

        public int GetZoneCount()
        {
            return m_xZones.Count();
        }

        public Zone GetZone(int iIndex)
        {
            return m_xZones.GetAt(iIndex);
        }

        public void AddZone(Zone objZone)
        {
            m_xZones.Add(objZone, Unsafe.AsPointer(ref this));
        }

        public void RemoveAllZones()
        {
            m_xZones.Clear();
        }

        public void MarkZoneRecognized(int iIndex)
        {
            Zone objZone = m_xZones.GetAt(iIndex);
            objZone.m_bRecognized = true;
            m_xZones.SetAt(iIndex, objZone);
        }
    }

    public unsafe struct CPageRecognition
    {
        /// <summary>
        /// Finds the page's text zones, keeps them on the page and returns their number; stops at
        /// an abort with the zones found so far.
        /// </summary>
        public uint AnalyzeLayout(CPage* pPage, IDRS_RECOGNITION_ENGINE eEngine, CProgress* pProgress)
        {
            pPage->RemoveAllZones();
            BeginPhase(pProgress, IDRS_PROCESS_PHASE.LayoutAnalysis);
            uint uiLineCount = pPage->GetLineCount();
            CPage.Zone objZone = default;
            for (uint uiLine = 0; uiLine < uiLineCount && !GetAbortFlag(pProgress); uiLine++)
            {
                if (pPage->IsLineInked(uiLine))
                {
                    objZone.m_uiFirstLine = objZone.m_uiLineCount == 0 ? uiLine : objZone.m_uiFirstLine;
                    objZone.m_uiLineCount++;
                }
                else if (objZone.m_uiLineCount > 0)
                {
                    pPage->AddZone(objZone);
                    objZone = default;
                }
                ReportPercent(pProgress, (int)((uiLine + 1) * 100 / uiLineCount));
            }
            if (objZone.m_uiLineCount > 0)
            {
                pPage->AddZone(objZone);
            }
            EndPhase(pProgress, IDRS_PROCESS_PHASE.LayoutAnalysis);
            return (uint)pPage->GetZoneCount();
        }

        /// <summary>
        /// Recognizes iZoneCount zones from iFirstZone, every zone from there when iZoneCount is 0;
        /// stops at an abort.
        /// </summary>
        public void RecognizeZones(CPage* pPage, int iFirstZone, int iZoneCount, bool bReadTextFormat, CProgress* pProgress)
        {
            int iEnd = iZoneCount == 0 ? pPage->GetZoneCount() : System.Math.Min(iFirstZone + iZoneCount, pPage->GetZoneCount());
            BeginPhase(pProgress, IDRS_PROCESS_PHASE.Recognition);
            for (int iZone = iFirstZone; iZone < iEnd && !GetAbortFlag(pProgress); iZone++)
            {
                pPage->MarkZoneRecognized(iZone);
                ReportPercent(pProgress, (iZone - iFirstZone + 1) * 100 / (iEnd - iFirstZone));
            }
            EndPhase(pProgress, IDRS_PROCESS_PHASE.Recognition);
        }

        /// <summary>
        /// Analyses the layout, recognizes every zone found and returns the number of zones.
        /// </summary>
        public uint RecognizePage(CPage* pPage, IDRS_RECOGNITION_ENGINE eEngine, bool bReadTextFormat, CProgress* pProgress)
        {
            AnalyzeLayout(pPage, eEngine, pProgress);
            RecognizeZones(pPage, 0, 0, bReadTextFormat, pProgress);
            return (uint)pPage->GetZoneCount();
        }

        private static void BeginPhase(CProgress* pProgress, IDRS_PROCESS_PHASE ePhase)
        {
            if (pProgress != null)
            {
                pProgress->m_pfnBeginPhase(pProgress, ePhase);
            }
        }

        private static void EndPhase(CProgress* pProgress, IDRS_PROCESS_PHASE ePhase)
        {
            if (pProgress != null)
            {
                pProgress->m_pfnEndPhase(pProgress, ePhase);
            }
        }

        private static void ReportPercent(CProgress* pProgress, int iComplete)
        {
            if (pProgress != null)
            {
                pProgress->m_pfnReportPercent(pProgress, iComplete);
            }
        }

        private static bool GetAbortFlag(CProgress* pProgress)
        {
            return pProgress != null && pProgress->m_pfnGetAbortFlag(pProgress);
        }
    }
}
