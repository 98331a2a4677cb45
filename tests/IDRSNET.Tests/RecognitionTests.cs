/*
 * Runs layout analysis and recognition on a ten-line page with two inked bands and records the
 * engine's progress calls. Layout analysis finds one zone per band and reports its phase with
 * percents from 10% to 100%. Page recognition runs the layout first and then recognizes each zone.
 * The zone overloads recognize a chosen range or every zone, and an abort flag cuts a run short.
 */
using System.Collections.Generic;
using IDRSNET;
using Xunit;

namespace IDRSNET.Tests
{
    public unsafe class RecognitionTests
    {
        /// <summary>
        /// Records what the engine reports, and asks to abort once a given percent is reported.
        /// </summary>
        private sealed class RecordingProgress : CProgress
        {
            public readonly List<string> Events = new List<string>();
            /// <summary>
            /// No percent reported in these tests reaches int.MaxValue, so by default the engine is
            /// never asked to abort.
            /// </summary>
            public int AbortAtPercent = int.MaxValue;
            private bool m_bAbort;

            public override void BeginPhase(ProcessPhase ppProcessPhase) => Events.Add("begin " + ppProcessPhase);
            public override void EndPhase(ProcessPhase ppProcessPhase) => Events.Add("end " + ppProcessPhase);
            public override void ReportPercent(int iComplete)
            {
                Events.Add(iComplete + "%");
                // The flag follows the latest report rather than staying set.
                m_bAbort = iComplete >= AbortAtPercent;
            }
            public override bool GetAbortFlag() => m_bAbort;
        }

        /// <summary>
        /// Ten lines of two bytes: lines 1-2 and 6-8 are inked, the others blank.
        /// </summary>
        private static CPage TwoBandPage()
        {
            byte[] xPixels = { 0, 0, 1, 0, 0, 9, 0, 0, 0, 0, 0, 0, 5, 5, 0, 1, 1, 0, 0, 0 };
            return new CPage(new CStdLineReader(xPixels, 10, 2), 10, 2);
        }

        [Fact]
        public void AnalyzeLayout_FindsTheInkedBandsAndReportsItsPhase()
        {
            using var recognition = new CPageRecognition();
            using var page = TwoBandPage();
            var progress = new RecordingProgress();

            Assert.Equal(2u, recognition.AnalyzeLayout(page, RecognitionEngines.Standard, progress));
            Assert.Equal("begin LayoutAnalysis", progress.Events[0]);
            Assert.Equal("10%", progress.Events[1]);
            Assert.Equal(new[] { "100%", "end LayoutAnalysis" }, progress.Events.GetRange(progress.Events.Count - 2, 2));
            // The twelve events are begin, ten percent reports from 10% to 100%, and end.
            Assert.Equal(12, progress.Events.Count);
            // Layout analysis can run again on the same page, and the progress argument may be
            // left out.
            Assert.Equal(2u, recognition.AnalyzeLayout(page, RecognitionEngines.Standard));
        }

        [Fact]
        public void Recognition_GoesOverThePagesZones()
        {
            using var recognition = new CPageRecognition();
            using var page = TwoBandPage();
            var progress = new RecordingProgress();

            Assert.Equal(2u, recognition.RecognizePage(page, RecognitionEngines.Standard, progress, false));
            int iRecognition = progress.Events.IndexOf("begin Recognition");
            Assert.Equal("begin LayoutAnalysis", progress.Events[0]);
            Assert.Equal("end LayoutAnalysis", progress.Events[iRecognition - 1]);
            // With two zones, recognition reports 50% and then 100%.
            Assert.Equal(new[] { "begin Recognition", "50%", "100%", "end Recognition" }, progress.Events.GetRange(iRecognition, 4));
            Assert.True(page.m_pUnmanagedObject->GetZone(1).m_bRecognized);

            var results = recognition.RecognizePageEx(page, RecognitionEngines.Standard, false);
            Assert.Equal(3, results.LanguageCandidates.Count);
            Assert.Equal(0, results.iOrientationAngle);

            // Zone 0 was recognized earlier but is unrecognized after this, so the zones from the
            // new analysis start unrecognized. The range 1, 1 covers only zone 1.
            recognition.AnalyzeLayout(page, RecognitionEngines.Standard);
            recognition.RecognizeZones(page, 1, 1, false);
            Assert.False(page.m_pUnmanagedObject->GetZone(0).m_bRecognized);
            Assert.True(page.m_pUnmanagedObject->GetZone(1).m_bRecognized);
            // Without a range, every zone is recognized.
            recognition.RecognizeZones(page, false);
            Assert.True(page.m_pUnmanagedObject->GetZone(0).m_bRecognized);
        }

        [Fact]
        public void AbortFlag_StopsTheEngineWithTheZonesFoundSoFar()
        {
            using var recognition = new CPageRecognition();
            using var page = TwoBandPage();
            var progress = new RecordingProgress { AbortAtPercent = 50 };

            // The first report of 50% or more sets the abort flag. No 60% report follows, one zone
            // is returned instead of two, and zone 0 is left unrecognized.
            Assert.Equal(1u, recognition.RecognizePage(page, RecognitionEngines.Standard, progress, false));
            Assert.DoesNotContain("60%", progress.Events);
            Assert.False(page.m_pUnmanagedObject->GetZone(0).m_bRecognized);
        }
    }
}
