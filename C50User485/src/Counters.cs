/*
 * Holds one static map from string keys to integer counts, shared across the program.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

internal class Counters {
    internal static Dictionary<String, int> Counts;
}
