/*
 * Drives native layout analysis and recognition of a page, and offers a progress callback type.
 * CPageRecognition creates its native recognizer in the constructor. AnalyzeLayout and
 * RecognizePage wrap the caller's CProgress in a native helper stored in a field, pass it to the
 * native call and free it in finally, so the helper exists only during the call. The Ex variants
 * run the plain call and return a CTextDetectionResults holding default values, and the overloads
 * without a progress pass null. Dispose and the finalizer free the recognizer, the decision helper
 * and any progress helper.
 */
using System;
using System.Runtime.InteropServices;

namespace IDRSNET
{
    /// <summary>
    /// Default progress sink: every callback is a no-op and GetAbortFlag returns false, so a plain
    /// CProgress never asks for an abort. Subclasses override only what they need.
    /// </summary>
    public class CProgress
    {
        public virtual void BeginPhase(ProcessPhase ppProcessPhase)
        {
        }

        public virtual void EndPhase(ProcessPhase ppProcessPhase)
        {
        }

        public virtual void ReportPercent(int iComplete)
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetAbortFlag()
        {
            return false;
        }
    }

    public partial class CPageRecognition : CObjIdrs, IDisposable
    {
        internal unsafe IDRS.CPageRecognition* m_pUnmanagedObject;

        private unsafe CAdvancedDecisionHelper* m_pobjAdvancedDecisionHelper;

        /// <summary>
        /// Set only for the length of AnalyzeLayout or RecognizePage, and freed in their finally
        /// blocks.
        /// </summary>
        private unsafe CProgressHelper* m_pProgressHelper;

        /// <summary>
        /// Creates the native recognizer, which this wrapper owns.
        /// </summary>
        public unsafe CPageRecognition()
        {
            m_pUnmanagedObject = IDRS.NativeHeap.New<IDRS.CPageRecognition>();
        }

        private unsafe void ReleaseNative()
        {
            // Frees the recognizer and the decision helper through the native heap, and any
            // leftover progress helper through CProgressHelper.Free.
            IDRS.NativeHeap.Release(ref m_pUnmanagedObject);
            IDRS.NativeHeap.Release(ref m_pobjAdvancedDecisionHelper);
            CProgressHelper.Free(ref m_pProgressHelper);
        }

        /// <summary>
        /// Runs layout analysis on the page and gives the number of zones found; the progress, if
        /// any, is reached through a native helper that lives for the call.
        /// </summary>
        public unsafe uint AnalyzeLayout(CPage argPage, RecognitionEngines Engine, CProgress argProgress)
        {
            try
            {
                m_pProgressHelper = CProgressHelper.Create(argProgress);
                // The returned count is the native result; the progress helper is passed as a
                // native CProgress pointer.
                return m_pUnmanagedObject->AnalyzeLayout(argPage.m_pUnmanagedObject, (IDRS.IDRS_RECOGNITION_ENGINE)Engine, (IDRS.CProgress*)m_pProgressHelper);
            }
            finally
            {
                // Runs even if the native call throws, so the helper does not outlive the call.
                // KeepAlive on the page and on this keeps both wrappers from being finalized while
                // native code uses their pointers.
                CProgressHelper.Free(ref m_pProgressHelper);
                GC.KeepAlive(argPage);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The engine detects no language or angle, so the results keep their defaults.
        /// </summary>
        public CTextDetectionResults AnalyzeLayoutEx(CPage argPage, RecognitionEngines Engine, CProgress argProgress)
        {
            AnalyzeLayout(argPage, Engine, argProgress);
            return new CTextDetectionResults();
        }

        /// <summary>
        /// Recognizes iZoneCount of the page's zones from iFirstZone; 0 zones means every zone.
        /// </summary>
        public unsafe void RecognizeZones(CPage argPage, int iFirstZone, int iZoneCount, [MarshalAs(UnmanagedType.U1)] bool bReadTextFormat)
        {
            // No progress is passed to the native call here.
            m_pUnmanagedObject->RecognizeZones(argPage.m_pUnmanagedObject, iFirstZone, iZoneCount, bReadTextFormat, null);
            GC.KeepAlive(argPage);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Analyses the layout, then recognizes the zones found, and gives their number.
        /// </summary>
        public unsafe uint RecognizePage(CPage argPage, RecognitionEngines Engine, CProgress argProgress, [MarshalAs(UnmanagedType.U1)] bool bReadTextFormat)
        {
            try
            {
                m_pProgressHelper = CProgressHelper.Create(argProgress);
                return m_pUnmanagedObject->RecognizePage(argPage.m_pUnmanagedObject, (IDRS.IDRS_RECOGNITION_ENGINE)Engine, bReadTextFormat, (IDRS.CProgress*)m_pProgressHelper);
            }
            finally
            {
                CProgressHelper.Free(ref m_pProgressHelper);
                GC.KeepAlive(argPage);
                GC.KeepAlive(this);
            }
        }

        public CTextDetectionResults RecognizePageEx(CPage argPage, RecognitionEngines Engine, CProgress argProgress, [MarshalAs(UnmanagedType.U1)] bool bReadTextFormat)
        {
            // Runs the same layout and recognition as RecognizePage; the zone count it returns is
            // dropped.
            RecognizePage(argPage, Engine, argProgress, bReadTextFormat);
            return new CTextDetectionResults();
        }

        public class CTextDetectionResults
        {
            public CTextDetectionResults()
            {
                // Fills three default language candidates. t goes 3, 2, 1 and adds one entry each
                // pass, and the loop stops at 0, so the list always has exactly three entries.
                m_xLanguageCandidate = new System.Collections.Generic.List<CIDRSLanguageCandidate>(3);

                uint t = 3u;
                do
                {
                    m_xLanguageCandidate.Add(new CIDRSLanguageCandidate());
                    --t;
                }
                while (t > 0);

                // Nothing else writes the angle, so callers always read 0.
                m_iOrientationAngle = 0;
            }

            public System.Collections.Generic.IList<CIDRSLanguageCandidate> LanguageCandidates
            {
                get
                {
                    return m_xLanguageCandidate;
                }
            }

            public int iOrientationAngle
            {
                get
                {
                    return m_iOrientationAngle;
                }
            }

            private System.Collections.Generic.List<CIDRSLanguageCandidate> m_xLanguageCandidate;

            private int m_iOrientationAngle;
        }

        /// <summary>
        /// Overload without progress: passes null as the CProgress.
        /// </summary>
        public uint AnalyzeLayout(CPage argPage, RecognitionEngines Engine)
        {
            return AnalyzeLayout(argPage, Engine, null);
        }

        public CTextDetectionResults AnalyzeLayoutEx(CPage argPage, RecognitionEngines Engine)
        {
            return AnalyzeLayoutEx(argPage, Engine, null);
        }

        public void RecognizeZones(CPage argPage, [MarshalAs(UnmanagedType.U1)] bool bReadTextFormat)
        {
            // Passes 0 for both the first zone and the count.
            RecognizeZones(argPage, 0, 0, bReadTextFormat);
            GC.KeepAlive(argPage);
            GC.KeepAlive(this);
        }

        public uint RecognizePage(
            CPage argPage,
            RecognitionEngines Engine,
            [MarshalAs(UnmanagedType.U1)] bool bReadTextFormat)
        {
            return RecognizePage(argPage, Engine, null, bReadTextFormat);
        }

        public CTextDetectionResults RecognizePageEx(
            CPage argPage,
            RecognitionEngines Engine,
            [MarshalAs(UnmanagedType.U1)] bool bReadTextFormat)
        {
            return RecognizePageEx(argPage, Engine, null, bReadTextFormat);
        }

        ~CPageRecognition()
        {
            Dispose(false);
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        /// <summary>
        /// Both paths free the same native objects; only Dispose() also suppresses the finalizer
        /// afterwards.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Destroy();
                return;
            }

            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
