/*
 * Builds the text snippets used as attribute markers in report values. The static constructor
 * composes bold, italic and superscript glyph strings and wraps some of them in color tags, once
 * for each closed generic type. AttributesValueFormatter appends time-sorted markers to a value
 * through a caller-given format. AttributesValueDescriptionFormatter joins time-sorted tooltip
 * lines with a line-break tag. TimedText pairs each snippet with the time that orders it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters.Attributes
{
    internal abstract class AttributesFormatter<T> : StringValuePropertyFormatter<T>
    {
        /// <summary>
        /// Static field initializers run before the static constructor body, so BanBlack is already
        /// set when BanRed and BanGray are built from it.
        /// </summary>
        protected static readonly string BanBlack = "‼";
        protected static string Jackpot { get; }
        protected static string BanRed { get; }
        protected static string BanGray { get; }
        protected static string KickedBlack { get; }
        protected static string KickedRed { get; }
        protected static string CaptchaBlack { get; }
        protected static string CaptchaGreen { get; }
        protected static string CaptchaRed { get; }
        protected static string DisconnectionProtected { get; }
        protected static string ThirdPartySoft { get; }
        protected static string ThirdPartySoftRed { get; }

        static AttributesFormatter()
        {
            // Formatting happens in two steps. Each color template keeps a literal {0}
            // placeholder, so red, grey and green are themselves format strings. For example,
            // string.Format(red, KickedBlack) wraps the bold cross in the red color tag.
            const string format = "<color={0}>{1}</color>";
            var red = string.Format(format, "#9C0006", "{0}");
            var grey = string.Format(format, "#808080", "{0}");
            var green = string.Format(format, "#006100", "{0}");

            Jackpot = string.Format("<b>{0}</b>", "JP");
            BanRed = string.Format(red, BanBlack);
            BanGray = string.Format(grey, BanBlack);

            KickedBlack = string.Format("<b>{0}</b>", "×");
            KickedRed = string.Format(red, KickedBlack);

            CaptchaBlack = string.Format("<i>{0}</i>", "ᵯ");
            CaptchaGreen = string.Format(green, CaptchaBlack);
            CaptchaRed = string.Format(red, CaptchaBlack);

            DisconnectionProtected = string.Format("<i>{0}</i>", "ϟ");

            // Produces a "3" followed by a superscript "rd".
            ThirdPartySoft = "3" + string.Format("<sup>{0}</sup>", "rd");
            ThirdPartySoftRed = string.Format(red, ThirdPartySoft);
        }

        protected AttributesFormatter()
        {
        }


        /// <summary>
        /// Pairs a marker or tooltip line with the time used to order it.
        /// </summary>
        protected class TimedText
        {
            public TimedText(DateTime time, string text)
            {
                Time = time;
                Text = text;
            }

            public DateTime Time { get; }

            public string Text { get; }
        }
    }

    internal abstract class AttributesValueDescriptionFormatter<T> : AttributesFormatter<T>
    {
        /// <summary>
        /// OrderBy is stable, so lines with equal times keep their input order. An empty list gives
        /// an empty string.
        /// </summary>
        protected static string CreateTooltip(IReadOnlyList<TimedText> tooltips)
        {
            IReadOnlyList<string> items = tooltips
                .OrderBy(line => line.Time).Select(line => line.Text)
                .ToList();
            
            return string.Join("<br>", items);
        }
    }

    internal abstract class AttributesValueFormatter<T> : AttributesFormatter<T>
    {
        /// <summary>
        /// With no attributes, the format is ignored and value.ToString() is returned. Otherwise
        /// the format receives the value as {0} and the space-joined markers as {1}. For example,
        /// format "{0} {1}", value 5, markers ‼ then JP gives "5 ‼" followed by the bold JP.
        /// </summary>
        protected static string CreateValue(IReadOnlyList<TimedText> attributes, string format, IComparable value)
        {
            if (!attributes.Any())
            {
                return value.ToString();
            }

            var sorted = attributes.OrderBy(item => item.Time).Select(item => item.Text).ToList();
            string code = string.Join(" ", sorted);
         
            return string.Format(format, value, code);
        }
        
        /// <summary>
        /// DateTime.MaxValue sorts these markers after every timed one; ties among MaxValue entries
        /// keep their input order.
        /// </summary>
        protected TimedText FormatJackpot() => new TimedText(DateTime.MaxValue, Jackpot);
        
        protected static TimedText FormatDisconnectionProtection() => new TimedText(DateTime.MaxValue, DisconnectionProtected);
    }
}
