namespace DeepL.Models.Statistics.Domain {
    /// <summary>
    /// Published when a translation is copied.
    /// </summary>
    public class CopyStatistic {

        public CopyStatistic(ViewOpenedKind viewOpenedKind) {
            ViewOpenedKind = viewOpenedKind;
        }

        public ViewOpenedKind ViewOpenedKind { get; }
    }
}
