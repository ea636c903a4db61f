/*
 * Checks a name tag in two stages. The base NameTagItem check runs first. Only if it passes, every
 * character must be an ASCII letter, a digit, a parenthesis, a hyphen, an underscore or a space.
 * The constructor caps the length at 32 and makes duplicate checks ignore case.
 */
using System;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public class DiscoveryNameTag : NameTagItem
    {
        public DiscoveryNameTag(SntlDB_Node owner)
            : base(owner)
        {
            fleMaxLength = 32;
            DuplicateIgnoreCase = true;
        }

        public override bool IsValidated(string data)
        {
            // If the base check fails, the character check never runs, so the InvalidAscii message
            // appears only for names that passed the base rules.
            bool result = base.IsValidated(data);

            if (result == true)
            {
                result = IsValiedSessionName(data);

                if (result == false)
                {
                    SentinelMessage.Show(SntlMsgId.InvalidAscii);
                }
            }

            return result;
        }

        private bool IsValiedSessionName(string filename)
        {
            List<char> enable_char = new List<char>();
            enable_char.Add('(');
            enable_char.Add(')');
            enable_char.Add('-');
            enable_char.Add('_');
            enable_char.Add(' ');

            // Example: "Scan (1)" passes, but "Scan#1" fails at '#'. Letters outside the ASCII
            // ranges, such as 'é', also fail. An empty string passes this loop.
            foreach (char c in filename)
            {
                if ('A' <= c && c <= 'Z') continue;
                if ('a' <= c && c <= 'z') continue;
                if ('0' <= c && c <= '9') continue;
                if (enable_char.IndexOf(c) >= 0) continue;

                return false;
            }

            return true;
        }
    }
}
