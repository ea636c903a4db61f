using System;
using System.IO;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Audio option of a discovered conventional channel, kept as the code the log holds: a
    /// CTCSS/DCS code of CtcssDcsList or a digital code of DigitalSubCodeList. An empty code means
    /// none.
    /// </summary>
    public class dclvAudioOptionItem : NoGuiItem
    {
        protected string szCode = "";

        public dclvAudioOptionItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Audio Option";
        }

        public override string ToString()
        {
            if (string.IsNullOrEmpty(szCode))
            {
                return "None";
            }
            // CTCSS/DCS codes are shown with their table text, e.g. "C67.0" as "CTCSS 67.0Hz".
            int index = dclvAudioOptionList.IndexOfTone(szCode);
            if (index > 0)
            {
                return CtcssDcsList.GetParameterTable()[index].szDisp;
            }
            return szCode;
        }

        public override string ToHpdbString()
        {
            return szCode;
        }

        public override void FromHpdb(string sz)
        {
            szCode = (sz == null) ? "" : sz.Trim();
        }

        public override int GetWidth()
        {
            return 16;
        }

        /// <summary>
        /// True when the option is a CTCSS/DCS tone, that is an analog channel.
        /// </summary>
        public bool IsTone()
        {
            return dclvAudioOptionList.IndexOfTone(szCode) > 0;
        }

        /// <summary>
        /// True when the option is a digital code (NAC or color code).
        /// </summary>
        public bool IsDigital()
        {
            return !IsTone() && dclvAudioOptionList.IsDigitalCode(szCode);
        }

        /// <summary>
        /// The folder part of the recording path: "None" without an option, otherwise the code with
        /// characters that cannot be in a folder name replaced by '_'.
        /// </summary>
        public string ToFolderName()
        {
            if (string.IsNullOrEmpty(szCode))
            {
                return "None";
            }
            char[] name = szCode.ToCharArray();
            char[] invalid = Path.GetInvalidFileNameChars();
            for (int i = 0; i < name.Length; i++)
            {
                if (name[i] == ' ' || Array.IndexOf(invalid, name[i]) >= 0)
                {
                    name[i] = '_';
                }
            }
            return new string(name);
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

    internal static class dclvAudioOptionList
    {
        /// <summary>
        /// Index of the code in CtcssDcsList, or -1; index 0 is the search entry.
        /// </summary>
        public static int IndexOfTone(string code)
        {
            ParameterTable[] table = CtcssDcsList.GetParameterTable();
            for (int i = 0; i < table.Length; i++)
            {
                if (table[i].szHpdb == code)
                {
                    return i;
                }
            }
            return -1;
        }

        public static bool IsDigitalCode(string code)
        {
            ParameterTable[] table = DigitalSubCodeList.GetParameterTable();
            // Index 0 is the search entry, not a code.
            for (int i = 1; i < table.Length; i++)
            {
                if (table[i].szHpdb == code)
                {
                    return true;
                }
            }
            return false;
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
