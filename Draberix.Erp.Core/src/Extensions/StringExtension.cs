/*
 * Strips double quotes, square brackets and paired single quotes, turns literal \n escapes into
 * line breaks, drops literal \r escapes and trims; null or empty input gives an empty string.
 */
using System;
using System.Text.RegularExpressions;

namespace Draberix.Erp.Core.Extensions
{
    public static class StringExtension
    {
        public static string RemoveCharactersFromJson(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;

            var returnFuncString = Regex.Replace(value, @"(\""|\[|\]|\'')*", string.Empty);

            return returnFuncString.Replace("\\n", Environment.NewLine).Replace("\\r", string.Empty).Trim();
        }
    }

}
