/*
 * Extension methods: a regular-expression check for the shape of an e-mail address, and two
 * membership tests that scan a control collection or an array and compare each element with
 * Equals.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

public static class SYRORELExtensions
{
    public static bool IsValidEmailAddress(this string s)
    {
        // The pattern is anchored with ^ and $, so the whole string must match. A null s throws
        // ArgumentNullException.
        return Regex.IsMatch(s, @"^([a-zA-Z0-9_\-])([a-zA-Z0-9_\-\.]*)@(\[((25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9][0-9]|[0-9])\.){3}|((([a-zA-Z0-9\-]+)\.)+))([a-zA-Z]{2,}|(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9][0-9]|[0-9])\])$");
    }

    public static bool In(this object o, Control.ControlCollection oCol)
    {
        foreach (Control oSearch in oCol)
     {
         if (oSearch.Equals(o))
             return true;
     }

        return false;
    }

    public static bool In(this object o, Array oArray)
    {
        foreach (object oSearch in oArray)
        {
            if (oSearch.Equals(o))
                return true;
        }

        return false;
    }
}
