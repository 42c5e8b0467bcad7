/*
 * Produces the next free name of the form "<base> <postfix> <n>", where n is one more than the
 * largest number found after the postfix in existing names that start with "<base> <postfix>". Any
 * trailing postfix and number are first stripped from the given name, so copying a copy does not
 * nest postfixes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Utils
{
    public static class UniqueNameGenerator
    {
        public static string GetNewName(string name, IEnumerable<string> names, string postfix)
        {
            name = GetNameWithoutPostfixAndNumber(name, postfix);
            var newName = name + " " + postfix;
            var maxDuplicatedNameNumber = GetMaxNumber(names
                .Where(currentName => currentName.StartsWith(newName))
                .Select(currentName => GetNumber(currentName, postfix)).ToList());
            // "Report Copy 2" with postfix "Copy" and names "Report Copy 1" and "Report Copy 3"
            // strips to "Report", finds 1 and 3, and returns "Report Copy 4"; with no match it
            // returns "Report Copy 1".
            return newName + string.Format(" {0}", ++maxDuplicatedNameNumber);
        }

        private static string GetNameWithoutPostfixAndNumber(string name, string postfix)
        {
            var postfixIndex = GetLastPostfixIndex(name, postfix);
            return postfixIndex >= 0 ? name.Substring(0, postfixIndex).Trim() : name;
        }

        private static string GetNumber(string name, string postfix)
        {
            var postfixIndex = GetLastPostfixIndex(name, postfix);
            return name.Substring(postfixIndex + postfix.Length).Trim();
        }

        private static int GetLastPostfixIndex(string name, string postfix)
        {
            return name.LastIndexOf(postfix, StringComparison.Ordinal);
        }

        private static int GetMaxNumber(IReadOnlyList<string> stringNumbers)
        {
            if (!stringNumbers.Any())
            {
                return 0;
            }
            var numbers = new List<int>();
            foreach (var stringNumber in stringNumbers)
            {
                int number;
                // Suffixes that are not integers, such as "x" from "Report Copy x", are skipped
                // rather than causing a failure.
                if (int.TryParse(stringNumber, out number))
                {
                    numbers.Add(number);
                }
            }
            if (!numbers.Any())
            {
                return 0;
            }
            return numbers.Max();
        }
    }
}
