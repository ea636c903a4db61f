namespace HomePatrol_Sentinel
{
    /// <summary>
    /// One preset search range: name, lower and upper frequency, step and modulation, each held as
    /// the text the search line reads with FromHpdb.
    /// </summary>
    public class PresetSearchSetting
    {
        public string Name;
        public string Lower;
        public string Upper;
        public string Step;
        public string Modulation;

        public PresetSearchSetting(string Name, string Lower, string Upper, string Step, string Modulation)
        {
            this.Name = Name;
            this.Lower = Lower;
            this.Upper = Upper;
            this.Step = Step;
            this.Modulation = Modulation;
        }
    }
}
