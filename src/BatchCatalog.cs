using System.Collections.Generic;

/// <summary>
/// The product series the new-document panel offers (BatchSettingsPanel binds ValueMember "PModel"
/// and DisplayMember "PName"; its series box stays hidden). The product list does not depend on
/// the series, so there is one series, and the panel's SelectedIndex = 0 finds it.
/// </summary>
internal static class BatchCatalog
{
    internal sealed class Series
    {
        public Series(int model, string name)
        {
            this.PModel = model;
            this.PName = name;
        }

        public int PModel { get; private set; }

        public string PName { get; private set; }
    }

    internal static readonly List<Series> AllSeries = new List<Series> { new Series(0, string.Empty) };
}
