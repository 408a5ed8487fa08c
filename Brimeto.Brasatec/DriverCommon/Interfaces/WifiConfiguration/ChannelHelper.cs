/*
 * Converts between the Channel enum and integer channel numbers, and supplies fixed channel lists.
 * Map(int) uses an explicit switch table. Map(Channel) instead reads the digits from the enum
 * member's name, so the two directions agree only for 1 to 11. Example: Map(40) returns Channel13,
 * but Map(Channel13) returns 13, not 40. TwoPointFourGhz and FiveGhz yield exactly the members the
 * switch produces, in the same order. All concatenates the two lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.WifiConfiguration;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.WifiConfiguration
{
    public static class ChannelHelper
    {
        public static int Map(Channel channel)
        {
            // Strips the "Channel" prefix from the member name and parses what remains. For
            // Channel7 that leaves "7", giving 7. A member whose remaining text is not a plain
            // integer makes Int32.Parse throw FormatException.
            return Int32.Parse(channel.ToString().Replace("Channel", ""));
        }

        public static Channel Map(int channel)
        {
            // For 1 to 11 the input number and the enum suffix are equal. Listing the cases
            // explicitly keeps invalid numbers from being turned into undefined enum values by a
            // cast.
            switch (channel)
            {
                case 1:
                    return Channel.Channel1;
                case 2:
                    return Channel.Channel2;
                case 3:
                    return Channel.Channel3;
                case 4:
                    return Channel.Channel4;
                case 5:
                    return Channel.Channel5;
                case 6:
                    return Channel.Channel6;
                case 7:
                    return Channel.Channel7;
                case 8:
                    return Channel.Channel8;
                case 9:
                    return Channel.Channel9;
                case 10:
                    return Channel.Channel10;
                case 11:
                    return Channel.Channel11;
                // From here the input numbers and enum suffixes diverge. The suffix keeps counting
                // from 13 while the input follows the listed numbers, so 64 gives Channel19 and
                // 100 gives Channel20. No input produces Channel12.
                case 40:
                    return Channel.Channel13;
                case 44:
                    return Channel.Channel14;
                case 48:
                    return Channel.Channel15;
                case 52:
                    return Channel.Channel16;
                case 56:
                    return Channel.Channel17;
                case 60:
                    return Channel.Channel18;
                case 64:
                    return Channel.Channel19;
                case 100:
                    return Channel.Channel20;
                case 104:
                    return Channel.Channel21;
                case 108:
                    return Channel.Channel22;
                case 112:
                    return Channel.Channel23;
                case 116:
                    return Channel.Channel24;
                case 120:
                    return Channel.Channel25;
                case 124:
                    return Channel.Channel26;
                case 128:
                    return Channel.Channel27;
                case 132:
                    return Channel.Channel28;
                case 136:
                    return Channel.Channel29;
                case 140:
                    return Channel.Channel30;
                case 149:
                    return Channel.Channel31;
                case 153:
                    return Channel.Channel32;
                case 157:
                    return Channel.Channel33;
                case 161:
                    return Channel.Channel34;
                case 165:
                    return Channel.Channel35;
            }

            // Any number not in the table, for example 0, 12, 13 or a negative value, lands here,
            // with "channel" as the parameter name.
            throw new ArgumentOutOfRangeException("channel");
        }

        public static IEnumerable<Channel> Map(IEnumerable<int> channelRangeChannels)
        {
            // The projection is lazy. An unknown number throws only when the result is enumerated,
            // and again on each re-enumeration. A null sequence throws ArgumentNullException
            // immediately from Select.
            return channelRangeChannels.Select(Map);
        }

        public static IEnumerable<Channel> All()
        {
            // Each call builds a new list, so callers get a materialized 34-entry copy (11 from
            // TwoPointFourGhz plus 23 from FiveGhz) that is safe to enumerate repeatedly.
            var channels = new List<Channel>();
            
            channels.AddRange(TwoPointFourGhz());
            channels.AddRange(FiveGhz());

            return channels;
        }

        public static IEnumerable<Channel> TwoPointFourGhz()
        {
            // Iterator method: the 11 values are produced afresh on each enumeration. They match
            // Map(int) for inputs 1 to 11.
            yield return Channel.Channel1;
            yield return Channel.Channel2;
            yield return Channel.Channel3;
            yield return Channel.Channel4;
            yield return Channel.Channel5;
            yield return Channel.Channel6;
            yield return Channel.Channel7;
            yield return Channel.Channel8;
            yield return Channel.Channel9;
            yield return Channel.Channel10;
            yield return Channel.Channel11;
        }

        public static IEnumerable<Channel> FiveGhz()
        {
            // Iterator method yielding the 23 values Map(int) returns for 40 through 165, in
            // switch order.
            yield return Channel.Channel13;
            yield return Channel.Channel14;
            yield return Channel.Channel15;
            yield return Channel.Channel16;
            yield return Channel.Channel17;
            yield return Channel.Channel18;
            yield return Channel.Channel19;
            yield return Channel.Channel20;
            yield return Channel.Channel21;
            yield return Channel.Channel22;
            yield return Channel.Channel23;
            yield return Channel.Channel24;
            yield return Channel.Channel25;
            yield return Channel.Channel26;
            yield return Channel.Channel27;
            yield return Channel.Channel28;
            yield return Channel.Channel29;
            yield return Channel.Channel30;
            yield return Channel.Channel31;
            yield return Channel.Channel32;
            yield return Channel.Channel33;
            yield return Channel.Channel34;
            yield return Channel.Channel35;
        }
    }
}
