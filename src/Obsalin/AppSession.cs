/*
 * Holds the state of one session for a single source, so each instance keeps its own search,
 * paging, flags, lists and counters. The constructor sets identity and settings; everything else
 * starts at its default until callers change it. SetData replaces the result and log lists in one
 * step and stamps LastUpdate.
 */
using Obsalin.Helper;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Obsalin
{
    /// <summary>
    /// Session per sumber — isolasi state antar instance
    /// </summary>
    public class AppSession
    {
        // ════════════════════════════════════════════════════
        // IDENTITY
        // ════════════════════════════════════════════════════
        public string Code { get; set; }         // kode sumber
        public string Name { get; set; }         // nama sumber

        // ════════════════════════════════════════════════════
        // STATE
        // ════════════════════════════════════════════════════
        public string LastProcess { get; set; } = "";
        public string SearchKeyword { get; set; } = "";
        public string Category { get; set; } = "";
        /// <summary>
        /// Defaults to 10 when a caller never sets a limit.
        /// </summary>
        public int TargetLimit { get; set; } = 10;
        public bool IsDebug { get; set; } = false;
        public bool IsLoadImage { get; set; } = false;
        /// <summary>
        /// Page and ScrollKe both start at 1, not 0.
        /// </summary>
        public int Page { get; set; } = 1;
        public int ScrollKe { get; set; } = 1;
        public bool IsProcessing { get; set; } = false;
        public bool IsStopScroll { get; set; } = false;

        // ════════════════════════════════════════════════════
        // CONFIGURATIONS
        // ════════════════════════════════════════════════════
        public AppSettings Cfg { get; set; }
        public List<LeadTarget> Targets { get; set; } = new List<LeadTarget>();
        public List<Lead> Results { get; set; } = new List<Lead>();
        public List<Log> Logs { get; set; } = new List<Log>();

        public List<string> ListIds { get; set; } = new List<string>();
        public List<string> ListIdsStr { get; set; } = new List<string>();

        /// <summary>
        /// The insert, update and ignored counters start at zero and are only changed by callers.
        /// </summary>
        public int JmlInsert { get; set; } = 0;
        public int JmlUpdate { get; set; } = 0;
        public int JmlIgnored { get; set; } = 0;

        /// <summary>
        /// Set in UTC when the session is created, then refreshed by SetData.
        /// </summary>
        public DateTime LastUpdate { get; set; } = DateTime.UtcNow;

        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            Cfg = cfg;
        }

        /// <summary>
        /// Stores the given list references as they are, so later changes the caller makes to those
        /// lists also show in the session.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }
    }
}
