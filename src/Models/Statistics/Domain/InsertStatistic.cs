namespace DeepL.Models.Statistics.Domain {
    /// <summary>
    /// Published when a translation is inserted into another app.
    /// </summary>
    public class InsertStatistic {

        public InsertStatistic(ViewOpenedKind viewOpenedKind) {
            ViewOpenedKind = viewOpenedKind;
        }

        public ViewOpenedKind ViewOpenedKind { get; }
    }
}
