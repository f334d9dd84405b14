/*
 * Loads the application's settings into static fields once, through Settings.GetSettingValue, so
 * other code can read them after ReadConfigFile has run. Scalar values such as the title, version,
 * help file and links are read one by one. Four count settings then say how many numbered entries
 * to read into two lists and two dictionaries. Each lookup has its own try/catch that logs to
 * log4net and moves on, so one missing or bad setting leaves only its own field null, or its own
 * collection short, and does not stop the rest.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Collections;
using PrinoVex.UIFramework;
using System.Collections.Generic;
using log4net;


namespace SQLiteDatabaseRecovery
{
    /// <summary>
    /// Every member is static and the empty constructor sets nothing, so all fields stay null until
    /// ReadConfigFile has been called.
    /// </summary>
    class ConfigurationManager
    {
        public ConfigurationManager()
        {
        }

        /// <summary>
        /// Display and link settings, left null when their lookup throws.
        /// </summary>
        internal static string Title = null;
        internal static string AppVersion = null;
        internal static string Website = null;
        internal static string CompanyName = null;
        internal static string BuyOnlineSite = null;
        internal static string OnlineSupportSite = null;
        internal static string HelpFile = null;

        /// <summary>
        /// Raw text of the four count settings, parsed by Convert.ToInt32 in the loops below rather
        /// than stored as numbers.
        /// </summary>
        internal static string SQLiteDataTypeCnt = null;
        internal static string OtherDataTypeCnt = null;
        internal static string AccessMappingCnt = null;
        internal static string SqlMappingCnt = null;
        internal static string BuyLink = null;

        /// <summary>
        /// Lists fill in order from entry 1, so entry n sits at index n-1 as long as every lookup
        /// before it returned.
        /// </summary>
        internal static ArrayList SQLiteDataType = null;
        internal static ArrayList OtherDataType = null;
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so the first entry with a given key wins and
        /// later ones are logged as invalid.
        /// </summary>
        internal static Dictionary<string, string> AccessMapping = null;
        internal static Dictionary<string, string> SqlMapping = null;

        /// <summary>
        /// Stops the JIT from inlining this method, so it keeps its own frame in stack traces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReadConfigFile()
        {
            // Starts false and is set true only after every step has run, so false means something
            // escaped the per-setting catches.
            ILog log = null;
            bool retVal = false;
            // New collections on every call, so calling again drops what the last call read
            // instead of adding to it; code that kept a reference to the old list or dictionary
            // still sees the old data.
            SQLiteDataType = new ArrayList();
            OtherDataType = new ArrayList();
            AccessMapping = new Dictionary<string, string>();
            SqlMapping = new Dictionary<string, string>();

            log = LogManager.GetLogger("StdOutErrAppender");
            // Loads the log4net setup from the application config before any error below is
            // logged.
            log4net.Config.XmlConfigurator.Configure();
            try
            {
                try
                {
                    // Read first but, like the other scalars, independent of the rest; a failure
                    // here only leaves BuyLink null.
                    BuyLink = PrinoVex.UIFramework.Settings.GetSettingValue("BuyLink");
                }
                catch (Exception ex)
                {
                    log.Error("BuyLink Not Found");
                    log.Error(ex.Message);
                    log.Error(ex.StackTrace);
                }

                try
                {
                    // The four counts are read before any loop, since each loop bound comes from
                    // one of them.
                    SQLiteDataTypeCnt = PrinoVex.UIFramework.Settings.GetSettingValue("SQLiteDataTypeCnt");
                }
                catch (Exception ex)
                {
                    log.Error("SQLiteDataTypeCnt Not Found");
                    log.Error(ex.Message);
                    log.Error(ex.StackTrace);
                }

                try
                {
                    AccessMappingCnt = PrinoVex.UIFramework.Settings.GetSettingValue("AccessMappingCnt");
                }
                catch (Exception ex)
                {
                    log.Error("AccessMappingCnt Not Found");
                    log.Error(ex.Message);
                    log.Error(ex.StackTrace);
                }

                try
                {
                    SqlMappingCnt = PrinoVex.UIFramework.Settings.GetSettingValue("SqlMappingCnt");
                }
                catch (Exception ex)
                {
                    log.Error("SqlMappingCnt Not Found");
                    log.Error(ex.Message);
                    log.Error(ex.StackTrace);
                }

                try
                {
                    OtherDataTypeCnt = PrinoVex.UIFramework.Settings.GetSettingValue("OtherDataTypeCnt");
                }
                catch (Exception ex)
                {
                    log.Error("OtherDataTypeCnt Not Found");
                    log.Error(ex.Message);
                    log.Error(ex.StackTrace);
                }

                int i;
                string tstr;
                try
                {
                    // Convert.ToInt32 of a null count gives 0, so a missing count reads no
                    // entries. Text that is not a number throws FormatException, which the outer
                    // catch takes, leaving the list empty. The bound is parsed again on each pass,
                    // but the field does not change inside the loop.
                    for (i = 1; i <= System.Convert.ToInt32(SQLiteDataTypeCnt); i++)
                    {
                        // Reset so that a failed lookup adds null instead of the previous entry's
                        // value. With a count of "3" and entry 2 throwing, the list ends up as
                        // value1, null, value3.
                        tstr = null;
                        try
                        {
                            tstr = PrinoVex.UIFramework.Settings.GetSettingValue("SQLiteDataType" + i);
                        }
                        catch (Exception ex)
                        {
                            log.Error("SQLiteDataType Not Found In Config File");
                            log.Error(ex.Message);
                            log.Error(ex.StackTrace);
                        }
                        // Added even when null, which keeps the list position matched to the entry
                        // number.
                        SQLiteDataType.Add(tstr);
                    }
                }
                catch (Exception ex1)
                {
                    // do nothing, either loop mai koi error aaya or config mai SQLiteDataTypeCnt ki value invaid hai or SQLiteDataType1 or tno se koi not found.
                }

                try
                {
                    // Same count handling as the list above: null gives zero passes, and text that
                    // is not a number ends this loop through the outer catch, leaving the
                    // dictionary empty.
                    for (i = 1; i <= System.Convert.ToInt32(AccessMappingCnt); i++)
                    {
                        // Cleared so a failed lookup reaches Split as null. That throws inside the
                        // parse try below and is logged there as invalid, not carried over from
                        // the last entry.
                        tstr = null;
                        try
                        {
                            tstr = PrinoVex.UIFramework.Settings.GetSettingValue("AccessMapping" + i);
                        }
                        catch (Exception ex)
                        {
                            log.Error("AccessMapping Not Found In Config File");
                            log.Error(ex.Message);
                            log.Error(ex.StackTrace);
                        }
                        // Each entry has the form "key,value"; "a,b,c" maps a to b, and c is
                        // ignored. An entry that is missing or has no comma throws here, and so
                        // does a key already added. Either way that entry is logged and skipped,
                        // and the later entries are still read.
                        try
                        {
                            String[] buffArr = tstr.Split(',');
                            AccessMapping.Add(buffArr[0], buffArr[1]);
                        }
                        catch (Exception ex)
                        {
                            log.Error("AccessMapping" + i + " Invalid In Config File");
                            log.Error(ex.Message);
                            log.Error(ex.StackTrace);
                        }
                    }
                }
                catch (Exception ex2)
                {
                    // do nothing, either loop mai koi error aaya or config mai AccessMappingCnt ki value invaid hai or AccessMapping1/2/... or tno se koi not found.
                }

                try
                {
                    // Same bound rules as the Access loop. An invalid count skips every SQL
                    // mapping but not the loops after it.
                    for (i = 1; i <= System.Convert.ToInt32(SqlMappingCnt); i++)
                    {
                        tstr = null;
                        try
                        {
                            tstr = PrinoVex.UIFramework.Settings.GetSettingValue("SqlMapping" + i);
                        }
                        catch (Exception ex)
                        {
                            log.Error("SqlMapping Not Found In Config File");
                            log.Error(ex.Message);
                            log.Error(ex.StackTrace);
                        }
                        // Same "key,value" rule as the Access mapping. A missing entry, an entry
                        // with no comma or a repeated key is logged and skipped.
                        try
                        {
                            String[] buffArr = tstr.Split(',');
                            SqlMapping.Add(buffArr[0], buffArr[1]);
                        }
                        catch (Exception ex)
                        {
                            log.Error("SqlMapping" + i + " Invalid In Config File");
                            log.Error(ex.Message);
                            log.Error(ex.StackTrace);
                        }
                    }
                }
                catch (Exception ex3)
                {
                    // do nothing, either loop mai koi error aaya or config mai SqlMappingCnt ki value invaid hai or SqlMapping1/2/... or tno se koi not found.
                }

                try
                {
                    // Read the same way as the SQLite list: a failed lookup adds a null at that
                    // position.
                    for (i = 1; i <= System.Convert.ToInt32(OtherDataTypeCnt); i++)
                    {
                        tstr = null;
                        try
                        {
                            tstr = PrinoVex.UIFramework.Settings.GetSettingValue("OtherDataType" + i);
                        }
                        catch (Exception ex)
                        {
                            log.Error("OtherDataType Not Found In Config File");
                            log.Error(ex.Message);
                            log.Error(ex.StackTrace);
                        }
                        // Null placeholders mean code reading this list may get null items.
                        OtherDataType.Add(tstr);
                    }
                }
                catch (Exception ex4)
                {
                    // do nothing, either loop mai koi error aaya or config mai OtherDataTypeCnt ki value invaid hai or OtherDataType1 or tno se koi not found.
                }

                try
                {
                    // The display settings are read after all the collections, so a bad count or
                    // entry above does not stop them from loading.
                    Title = PrinoVex.UIFramework.Settings.GetSettingValue("AppTitle");
                }
                catch (Exception ex)
                {
                    log.Error("AppTitle Not Found In Config File");
                    log.Error(ex.Message);
                    log.Error(ex.StackTrace);
                }

                try
                {
                    AppVersion = PrinoVex.UIFramework.Settings.GetSettingValue("AppVersion");
                }
                catch (Exception ex)
                {
                    log.Error("AppVersion Not Found In Config File");
                    log.Error(ex.Message);
                    log.Error(ex.StackTrace);
                }

                try
                {
                    HelpFile = PrinoVex.UIFramework.Settings.GetSettingValue("HelpFile");
                }
                catch (Exception ex)
                {
                    log.Error("HelpFile Not Found In Config File");
                    log.Error(ex.Message);
                    log.Error(ex.StackTrace);
                }

                try
                {
                    Website = PrinoVex.UIFramework.Settings.GetSettingValue("Website");
                }
                catch (Exception ex)
                {
                    log.Error("Website Not Found In Config File");
                    log.Error(ex.Message);
                    log.Error(ex.StackTrace);
                }

                try
                {
                    // Each of these is caught on its own, so a missing company name does not stop
                    // the buy and support links from loading.
                    CompanyName = PrinoVex.UIFramework.Settings.GetSettingValue("CompanyName");
                }
                catch (Exception ex)
                {
                    log.Error("CompanyName Not Found In Config File");
                    log.Error(ex.Message);
                    log.Error(ex.StackTrace);
                }

                try
                {
                    BuyOnlineSite = PrinoVex.UIFramework.Settings.GetSettingValue("BuyOnline");
                }
                catch (Exception ex)
                {
                    log.Error("BuyOnline Not Found In Config File");
                    log.Error(ex.Message);
                    log.Error(ex.StackTrace);
                }

                try
                {
                    OnlineSupportSite = PrinoVex.UIFramework.Settings.GetSettingValue("OnlineSupport");
                }
                catch (Exception ex)
                {
                    log.Error("OnlineSupport Not Found In Config File");
                    log.Error(ex.Message);
                    log.Error(ex.StackTrace);
                }

                // Reached even when many settings failed, since those failures are caught and
                // logged; true means the whole sequence ran, not that every value was found.
                retVal = true;
            }
            catch (Exception ex)
            {
                // Only for an exception that escapes every inner catch; the fields and collections
                // keep whatever was set before it.
                log.Error("Error Reading Config File");
                log.Error(ex.Message);
                log.Error(ex.StackTrace);
            }
            return retVal;
        }
    }
}
