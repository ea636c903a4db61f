using System;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Audio option of a discovered conventional channel, kept as the code the log holds: a
    /// CTCSS/DCS code or a digital code (NAC or color code). An empty code means none. The code is
    /// shown and named as the channel's CtcssDcsItem and DigitalSubCodeItem show and name it.
    /// </summary>
    public class dclvAudioOptionItem : NoGuiItem
    {
        protected string szCode = "";
        private CtcssDcsItem Tone;
        private DigitalSubCodeItem DigitalCode;

        public dclvAudioOptionItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Audio Option";
            FromHpdb("");
        }

        public override string ToString()
        {
            if (IsTone())
            {
                return Tone.ToString();
            }
            if (IsDigital())
            {
                return DigitalCode.ToString();
            }
            return string.IsNullOrEmpty(szCode) ? "None" : szCode;
        }

        public override string ToHpdbString()
        {
            return szCode;
        }

        public override void FromHpdb(string sz)
        {
            szCode = (sz == null) ? "" : sz.Trim();
            Tone = new CtcssDcsItem(owner);
            Tone.FromHpdb(szCode);
            DigitalCode = new DigitalSubCodeItem(owner);
            DigitalCode.FromHpdb(szCode);
        }

        public override int GetWidth()
        {
            return 16;
        }

        /// <summary>
        /// True when the option is a CTCSS/DCS tone, that is an analog channel. Index 0 of the
        /// table is the search entry, not a tone.
        /// </summary>
        public bool IsTone()
        {
            return Tone.Value > 0;
        }

        /// <summary>
        /// True when the option is a digital code (NAC or color code).
        /// </summary>
        public bool IsDigital()
        {
            return !IsTone() && szCode.Length > 0 && DigitalCode.ToHpdbString() == szCode;
        }

        /// <summary>
        /// The folder part of the recording path, as the channel's own items name it: "None"
        /// without an option.
        /// </summary>
        public string ToFolderName()
        {
            if (IsTone())
            {
                return Tone.ToFolderName();
            }
            if (IsDigital())
            {
                return DigitalCode.ToFolderName();
            }
            return "None";
        }
    }

    /// <summary>
    /// Audio mode of a discovered conventional channel, derived from its audio option: Analog for a
    /// tone, Digital for a digital code, All otherwise.
    /// </summary>
    public class dclvAudioModeConvItem : NoGuiItem
    {
        private dclvAudioOptionItem option;

        public dclvAudioModeConvItem(SntlDB_Node owner, dclvAudioOptionItem opt)
            : base(owner)
        {
            TitleName = "Audio Mode";
            option = opt;
        }

        public override string ToString()
        {
            ParameterTable[] table = TgidAudioTypeList.GetParameterTable();
            if (option.IsTone())
            {
                return table[1].szDisp;
            }
            if (option.IsDigital())
            {
                return table[2].szDisp;
            }
            return table[0].szDisp;
        }

        public override string ToHpdbString()
        {
            return ToString();
        }

        /// <summary>
        /// The mode follows the audio option and is never read on its own.
        /// </summary>
        public override void FromHpdb(string sz)
        {
        }

        public override int GetWidth()
        {
            return 8;
        }
    }

    /// <summary>
    /// Unit ID logged with a discovered talkgroup call; empty when the call carried none.
    /// </summary>
    public class dclvUnitIdItem : NumericalItem
    {
        public dclvUnitIdItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Unit ID";
            MinValue = 0;
            MaxValue = 16777215;
            Default = -1;
            value = Default;
        }

        /// <summary>
        /// Active only when a unit ID was logged.
        /// </summary>
        public override bool IsActive()
        {
            return MinValue <= value && value <= MaxValue;
        }

        public override string ToString()
        {
            return IsActive() ? value.ToString() : "";
        }

        public override string ToHpdbString()
        {
            return ToString();
        }
    }
}
