/*
 * Carries a date, a version string and a list of strings, with no logic.
 */
using System;
using System.Collections.Generic;

namespace Dashboard.Backend.DAL.Models;

public class SiteMapModel
{
    public DateTime date { get; set; }
    public List<string> data { get; set; }
    public string version { get; set; }
}
