/*
 * Loads, merges and saves feature settings kept in INI-style files. ReadElementsFile turns a
 * structure file into a flat list in which each FeaturesHeader is followed by the element objects
 * of its group. ReadValueFile reads saved values and appends any entries from the current
 * structure list that the value file lacks. It then rewrites the file through WriteValueFile,
 * which concatenates the ToIniString output for each object, so the keys written there must match
 * the keys ReadValueFile looks up. Lists are plain List<object>, and every step dispatches on the
 * exact runtime type of each item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Structures;

namespace AdvancedFeatures
{
    /// <summary>
    /// Stateless helpers; every member is static and shares nothing except the INI key layout used
    /// when writing and reading back.
    /// </summary>
    public static class FeaturesUtils
    {
        #region Conversion
        /// <summary>
        /// Lenient boolean parse used for most flags read from the value file. "yes" and "true"
        /// match in any letter case because of ToLower, and "1" must match exactly. Anything else
        /// returns false, including null, empty, "on", "True " with a trailing space and "0". The
        /// "True"/"False" text that ToIniString writes for bools therefore reads back correctly.
        /// </summary>
        public static bool ConvertToBoolean(string s)
        {
            // Null or empty input is answered before ToLower is called, so no
            // NullReferenceException can occur here.
            if (string.IsNullOrEmpty(s)) return false;
            else if (s.ToLower() == "yes" || s.ToLower() == "true" || s == "1") return true;
            else return false;
        }
        #endregion

        #region Write INI String From Objects
        /// <summary>
        /// Serialises each object in list order and concatenates the sections into one file.
        /// Objects that ToIniString does not recognise contribute an empty string and simply vanish
        /// from the output.
        /// </summary>
        public static void WriteValueFile(List<object> ol,string file)
        {
            // StreamWriter opened on a path, without an append flag, replaces any existing file.
            // The whole file is rebuilt from the list on each call.
            TextWriter tw = new StreamWriter(file);

            // Order is preserved, so the file mirrors the list: a header section is followed by
            // its elements when the list came from ReadElementsFile.
            for (int i = 0; i < ol.Count; i++)
            {
                tw.Write(ToIniString(ol[i]));
            }

            // Close flushes buffered text to disk. Until it runs, the file content may be
            // incomplete.
            tw.Close();
            tw.Dispose();
        }
        #endregion
        #region Sorting
        /// <summary>
        /// Comparison delegate for List.Sort that orders pairs by Key, which holds a header
        /// Caption. String.CompareTo is culture-sensitive, and a null Key would throw
        /// NullReferenceException.
        /// </summary>
        private static int Compare1(KeyValuePair<string, string> a, KeyValuePair<string, string> b)
        {
            return a.Key.CompareTo(b.Key);
        }
        #endregion
        #region Read Element File
        /// <summary>
        /// Builds the in-memory structure from a structure file. Each group yields one
        /// FeaturesHeader, followed by one object per element whose Type key names a known kind. A
        /// missing file or a file without groups returns an empty list rather than null.
        /// </summary>
        public static List<object> ReadElementsFile(string file)
        {
            List<object> ol = new List<object>();
            // Set only when the Common section has a non-empty Sort setting. Any text there, even
            // "no", turns sorting on, because only emptiness is tested.
            bool blnSorted = false;

            if (File.Exists(file))
            {
                // The false argument is passed through as given; the parser's own behaviour with
                // it is not relied on beyond the calls below.
                IniParser ip = new IniParser(file, false);
                string skey = "";
                string[] Groups,Elements;
                Groups = ip.AllGroups();
                if (Groups.Length > 0)
                {
                    // Sort flag lookup happens once, before any group is read. skey is reused
                    // later as the per-element Type value.
                    skey = ip.GetSetting("Common", "Sort");
                    if (!string.IsNullOrEmpty(skey)) blnSorted = true;

                    // order by alpha
                    List<KeyValuePair<string, string>> lkv = new List<KeyValuePair<string, string>>();
                    // Collects each group's Caption paired with its group name, so the group names
                    // can be reordered by caption. ReadHeader is called again in the main loop, so
                    // every header is read twice when the file is processed.
                    for (int k = 0; k < Groups.Length; k++)
                    {
                        FeaturesHeader fhh = new FeaturesHeader();
                        fhh = fhh.ReadHeader(Groups[k], ip);
                        lkv.Add(new KeyValuePair<string, string>(fhh.Caption, Groups[k]));
                    }
                    // When sorting, Groups is overwritten in place with the group names in caption
                    // order. lkv has one entry per group, so indices 0..Length-1 line up. For
                    // example, captions "Zoom" for group g1 and "Border" for group g2 give the
                    // order g2, g1.
                    if (blnSorted)
                    {
                        lkv.Sort(Compare1);
                        for (int k = 0; k < lkv.Count; k++)
                        {
                            Groups[k] = lkv[k].Value;
                        }
                    }


                    // Main pass: for each group, ask the parser for items whose names start with
                    // the group name plus a dot. For group "Main" this is the prefix "Main.", so
                    // "Main.Size" belongs to it.
                    for (int k = 0; k < Groups.Length; k++)
                    {
                        // Elements is reassigned per group. Only the elements returned for this
                        // prefix are attached to the current header.
                        Elements = ip.AllItems(Groups[k] + ".");
                        FeaturesHeader fh = new FeaturesHeader();
                        // fh decides the initial visibility of every element added in this group.
                        fh = fh.ReadHeader(Groups[k], ip);
                        // A group with items adds its header first and then its elements in the
                        // order returned by the parser. The flat list relies on this
                        // header-then-children order.
                        if (Elements.Length > 0)
                        {
                            ol.Add(fh); // add header always
                            for (int l = 0; l < Elements.Length; l++)
                            {
                                
                                // Type selects which Features class reads the element. A null Type
                                // falls through to the default branch, because switch on a null
                                // string matches no case.
                                skey = ip.GetSetting(Elements[l], "Type");
                                switch (skey)
                                {
                                    case "CheckBox":
                                        FeaturesCheckBox fc = new FeaturesCheckBox();
                                        fc = fc.ReadCheckBox(Elements[l], ip);
                                        // Children of an expandable header start hidden, so they
                                        // appear only once the header is expanded. Children of a
                                        // non-expandable header are visible immediately. The same
                                        // rule is repeated in every case below.
                                        fc.Visible = !fh.Expandable;
                                        ol.Add(fc);
                                        break;
                                    case "Numeric":
                                        FeaturesNumeric fn = new FeaturesNumeric();
                                        fn = fn.ReadNumeric(Elements[l], ip);
                                        fn.Visible = !fh.Expandable;
                                        ol.Add(fn);
                                        break;
                                    case "Comment":
                                        FeaturesComment fcom = new FeaturesComment();
                                        fcom = fcom.ReadComment(Elements[l], ip);
                                        fcom.Visible = !fh.Expandable;
                                        ol.Add(fcom);
                                        break;
                                    case "Image":
                                        FeaturesImage fi = new FeaturesImage();
                                        fi = fi.ReadImage(Elements[l], ip);
                                        fi.Visible = !fh.Expandable;
                                        ol.Add(fi);
                                        break;
                                    case "Location":
                                        FeaturesLocation fl = new FeaturesLocation();
                                        fl = fl.ReadLocation(Elements[l], ip);
                                        fl.Visible = !fh.Expandable;
                                        ol.Add(fl);
                                        break;
                                    case "Shadow":
                                        FeaturesShadow fs = new FeaturesShadow();
                                        fs = fs.ReadShadow(Elements[l], ip);
                                        fs.Visible = !fh.Expandable;
                                        ol.Add(fs);
                                        break;
                                    case "Border":
                                        FeaturesBorder fb = new FeaturesBorder();
                                        fb = fb.ReadBorder(Elements[l], ip);
                                        fb.Visible = !fh.Expandable;
                                        ol.Add(fb);
                                        break;
                                    case "Radius":
                                        FeaturesRadius fr = new FeaturesRadius();
                                        fr = fr.ReadRadius(Elements[l], ip);
                                        fr.Visible = !fh.Expandable;
                                        ol.Add(fr);
                                        break;
                                    case "Link":
                                        FeaturesLink flink = new FeaturesLink();
                                        flink = flink.ReadLink(Elements[l], ip);
                                        flink.Visible = !fh.Expandable;
                                        ol.Add(flink);
                                        break;
                                    case "Background":
                                        FeaturesBackground fbkg = new FeaturesBackground();
                                        // Background elements are read with a method named
                                        // ReadImage on FeaturesBackground, not a ReadBackground
                                        // method.
                                        fbkg = fbkg.ReadImage(Elements[l], ip);
                                        fbkg.Visible = !fh.Expandable;
                                        ol.Add(fbkg);
                                        break;
                                    default:
                                        // An unknown Type shows a message box and skips that
                                        // element only. Parsing continues with the next element,
                                        // so one bad entry does not stop the load. This branch
                                        // runs on the UI thread's message box, so calling it off
                                        // the UI thread still blocks until dismissed.
                                        MessageBox.Show("Invalid Type=" + skey + " in: " + Elements[l]);
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // A group with no items cannot expand, so Expandable is forced false
                            // before the header is added. The header is still shown as a plain
                            // entry.
                            fh.Expandable = false;
                            ol.Add(fh); // add header always
                        }
                    }
                }
            }
            // Returned even when nothing was read, as an empty list.
            return ol;
        }
        #endregion
        #region Read Value File
        // This function will rewrite the value file with any updates using latest structure file
        public static List<object> ReadValueFile(string file, List<object> currentData)
        {
            // A missing value file is first created from currentData, so the read below always
            // sees the current structure's defaults on the first run.
            if (!File.Exists(file))
            {
                WriteValueFile(currentData, file);
            }

            // Set of section names already loaded from the file. It is used after parsing to add
            // only the currentData entries the file lacks. Hashtable.Add throws ArgumentException
            // if the same name is added twice.
            Hashtable f = new Hashtable();
            List<object> ol = new List<object>();
            if (File.Exists(file))
            {
                IniParser ird = new IniParser(file, false);
                // Every section is visited in file order. Sections without a Type, or with a Type
                // not listed below, are ignored and are not recorded in f.
                string[] items = ird.AllSections();
                string skey = "";
                for (int i = 0; i < items.Length; i++)
                {
                    skey = ird.GetSetting(items[i], "Type");
                    if (!string.IsNullOrEmpty(skey))
                    {
                        switch (skey)
                        {
                            // Headers are written by ToIniString as Type "CheckGroup", which is
                            // why this case rebuilds a FeaturesHeader. Value is read only when the
                            // CheckBox key exists. Both keys use Convert.ToBoolean, which accepts
                            // only "True"/"False" in any case and throws FormatException on "yes"
                            // or "1", unlike ConvertToBoolean.
                            case "CheckGroup":
                                FeaturesHeader otc = new FeaturesHeader();
                                // Only the name and these two flags are restored. Target, although
                                // written by ToIniString, is not read back here, and the remaining
                                // fields keep the FeaturesHeader defaults.
                                otc.Name = items[i];
                                skey = ird.GetSetting(items[i], "CheckBox");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    otc.HaveCheckBox = Convert.ToBoolean(skey);
                                    skey = ird.GetSetting(items[i], "Value");
                                    if (!string.IsNullOrEmpty(skey)) otc.Value = Convert.ToBoolean(skey);
                                }
                                ol.Add(otc);
                                f.Add(otc.Name, null); // for checking if exist later.
                                break;
                            case "CheckBox":
                                FeaturesCheckBox ocb = new FeaturesCheckBox();
                                ocb.Name = items[i];
                                skey = ird.GetSetting(items[i], "Value");
                                // CheckBox values also go through the strict Convert.ToBoolean, so
                                // a hand-edited "yes" would throw here.
                                if (!string.IsNullOrEmpty(skey)) ocb.Value = Convert.ToBoolean(skey);
                                ol.Add(ocb);
                                f.Add(ocb.Name, null); // for checking if exist later.
                                break;
                            case "Numeric":
                                FeaturesNumeric ofb = new FeaturesNumeric();
                                ofb.Name = items[i];
                                skey = ird.GetSetting(items[i], "Value");
                                // Convert.ToInt16 throws FormatException on non-numeric text and
                                // OverflowException outside -32768..32767. The written Default key
                                // is not read back.
                                if (!string.IsNullOrEmpty(skey)) ofb.Value = Convert.ToInt16(skey);
                                skey = ird.GetSetting(items[i], "Active");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    ofb.Active = ConvertToBoolean(skey);
                                }
                                ol.Add(ofb);
                                f.Add(ofb.Name, null); // for checking if exist later.
                                break;
                            case "Link":
                                FeaturesLink ofl = new FeaturesLink();
                                ofl.Name = items[i];
                                skey = ird.GetSetting(items[i], "Link");
                                // Surrounding whitespace is trimmed from the link text. Empty or
                                // missing keys leave the FeaturesLink default untouched, a rule
                                // that holds for every key in this method.
                                if (!string.IsNullOrEmpty(skey)) ofl.Link = skey.Trim();
                                skey = ird.GetSetting(items[i], "Active");
                                if (!string.IsNullOrEmpty(skey)) ofl.Active = ConvertToBoolean(skey);
                                ol.Add(ofl);
                                f.Add(ofl.Name, null); // for checking if exist later.
                                break;
                            case "Image":
                                FeaturesImage ofi = new FeaturesImage();
                                ofi.Name = items[i];
                                skey = ird.GetSetting(items[i], "File");
                                if (!string.IsNullOrEmpty(skey)) ofi.File = skey.Trim();
                                skey = ird.GetSetting(items[i], "Animated");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    ofi.IsAnimated = ConvertToBoolean(skey);
                                }
                                skey = ird.GetSetting(items[i], "Resize");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    ofi.Resize = ConvertToBoolean(skey);
                                }
                                skey = ird.GetSetting(items[i], "Size");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    // Size is stored as "width|height", for example "120|80"
                                    // giving Size(120, 80). A value without '|' leaves one
                                    // element, and s[1] then throws IndexOutOfRangeException.
                                    string[] s = skey.Split(new Char[]{'|'});
                                    // Both parts are parsed as Int16, so sizes above 32767 throw
                                    // OverflowException.
                                    ofi.Dimension = new System.Drawing.Size(Convert.ToInt16(s[0]), Convert.ToInt16(s[1]));
                                }
                                ol.Add(ofi);
                                f.Add(ofi.Name, null); // for checking if exist later.
                                break;
                            case "Background":
                                FeaturesBackground ofb1 = new FeaturesBackground();
                                ofb1.Name = items[i];
                                skey = ird.GetSetting(items[i], "File");
                                if (!string.IsNullOrEmpty(skey)) ofb1.File = skey.Trim();
                                skey = ird.GetSetting(items[i], "Animated");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    ofb1.IsAnimated = ConvertToBoolean(skey);
                                }
                                skey = ird.GetSetting(items[i], "Resize");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    ofb1.Resize = ConvertToBoolean(skey);
                                }
                                // Opacity is parsed as an integer without trimming. ToIniString
                                // writes it as a bare number, which parses as is.
                                skey = ird.GetSetting(items[i], "Opacity");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    ofb1.Opacity = Convert.ToInt16(skey);
                                }
                                skey = ird.GetSetting(items[i], "Color");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    ofb1.Color = skey.Trim();
                                }
                                skey = ird.GetSetting(items[i], "Repeat");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    ofb1.Repeat = skey.Trim();
                                }
                                skey = ird.GetSetting(items[i], "Size");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    string[] s = skey.Split(new Char[] { '|' });
                                    ofb1.Dimension = new System.Drawing.Size(Convert.ToInt16(s[0]), Convert.ToInt16(s[1]));
                                }
                                ol.Add(ofb1);
                                f.Add(ofb1.Name, null); // for checking if exist later.
                                break;
                            case "Location":
                                FeaturesLocation ofl1 = new FeaturesLocation();
                                ofl1.Name = items[i];
                                skey = ird.GetSetting(items[i], "LeftUnit");
                                if (!string.IsNullOrEmpty(skey)) ofl1.LeftUnit = skey;
                                skey = ird.GetSetting(items[i], "TopUnit");
                                if (!string.IsNullOrEmpty(skey)) ofl1.TopUnit = skey;
                                skey = ird.GetSetting(items[i], "Percent");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    // Percent and Pixel are each "x|y" pairs. For example, "50|25"
                                    // gives Point(50, 25); the same Int16 and two-part rules as
                                    // Size apply.
                                    string[] k = skey.Split(new Char[] { '|' });
                                    ofl1.LocationPercent = new System.Drawing.Point(Convert.ToInt16(k[0]), Convert.ToInt16(k[1]));
                                }
                                skey = ird.GetSetting(items[i], "Pixel");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    string[] k = skey.Split(new Char[] { '|' });
                                    ofl1.LocationPixel = new System.Drawing.Point(Convert.ToInt16(k[0]), Convert.ToInt16(k[1]));
                                }
                                ol.Add(ofl1);
                                f.Add(ofl1.Name, null); // for checking if exist later.
                                break;
                            case "Border":
                                FeaturesBorder ofb2 = new FeaturesBorder();
                                ofb2.Name = items[i];
                                skey = ird.GetSetting(items[i], "Style");
                                // Style and Color are stored as trimmed text, not parsed or
                                // validated.
                                if (!string.IsNullOrEmpty(skey)) ofb2.Style = (skey.Trim());
                                skey = ird.GetSetting(items[i], "Active");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    ofb2.Active = ConvertToBoolean(skey);
                                }
                                skey = ird.GetSetting(items[i], "Color");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    ofb2.Color = (skey.Trim());
                                }
                                skey = ird.GetSetting(items[i], "Width");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    ofb2.Width = Convert.ToInt16(skey);
                                }
                                skey = ird.GetSetting(items[i], "Opacity");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    ofb2.Opacity = Convert.ToInt16(skey.Trim());
                                }
                                ol.Add(ofb2);
                                f.Add(ofb2.Name, null); // for checking if exist later.
                                break;
                            case "Shadow":
                                FeaturesShadow ofs = new FeaturesShadow();
                                ofs.Name = items[i];
                                // Data packs five fields in the order PosX|PosY|Blur|Spread|Color,
                                // matching what ToIniString writes. For example, "2|3|4|0|black"
                                // gives PosX 2, PosY 3, Blur 4, Spread 0 and Color "black". Fewer
                                // than five parts throws IndexOutOfRangeException.
                                skey = ird.GetSetting(items[i], "Data");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    string[] s = skey.Split(new Char[] { '|' });
                                    ofs.PosX = Convert.ToInt16(s[0]);
                                    ofs.PosY = Convert.ToInt16(s[1]);
                                    ofs.Blur = Convert.ToInt16(s[2]);
                                    ofs.Spread = Convert.ToInt16(s[3]);
                                    ofs.Color = s[4].Trim();
                                }
                                skey = ird.GetSetting(items[i], "Opacity");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                     ofs.Opacity = Convert.ToInt16(skey.Trim());
                                }
                                skey = ird.GetSetting(items[i], "Active");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    ofs.Active = ConvertToBoolean(skey);
                                }
                                skey = ird.GetSetting(items[i], "InSet");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    ofs.InSet = ConvertToBoolean(skey);
                                }
                                ol.Add(ofs);
                                f.Add(ofs.Name, null); // for checking if exist later.
                                break;
                            case "Radius":
                                FeaturesRadius ofc = new FeaturesRadius();
                                ofc.Name = items[i];
                                // Corners are read clockwise from top-left: "5|5|0|0" rounds only
                                // the two top corners by 5. Four parts are required.
                                skey = ird.GetSetting(items[i], "Data");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    string[] s = skey.Split(new Char[] { '|' });
                                    ofc.TopLeft = Convert.ToInt16(s[0]);
                                    ofc.TopRight = Convert.ToInt16(s[1]);
                                    ofc.BottomRight = Convert.ToInt16(s[2]);
                                    ofc.BottomLeft = Convert.ToInt16(s[3]);
                                }
                                // Mode is kept as a raw Int16; no range is enforced here.
                                skey = ird.GetSetting(items[i], "Mode");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    ofc.Mode = Convert.ToInt16(skey);
                                }
                                skey = ird.GetSetting(items[i], "Active");
                                if (!string.IsNullOrEmpty(skey))
                                {
                                    ofc.Active = ConvertToBoolean(skey);
                                }
                                ol.Add(ofc);
                                f.Add(ofc.Name, null); // for checking if exist later.
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            // Merge step: any item in the current structure whose name was not found in the value
            // file is appended with its default values. Items loaded from the file keep their
            // saved values and their file order, and the new items follow at the end. Entries
            // present only in the file are not removed.
            if (currentData != null)
            {
                for (int i = 0; i < currentData.Count; i++)
                {
                    // Exact type comparison is used, so an object of a type derived from one of
                    // these classes matches none of the checks and is dropped from the merge.
                    if (currentData[i].GetType() == typeof(FeaturesHeader))
                    {
                        FeaturesHeader x1 = (FeaturesHeader)currentData[i];
                        // Only names recorded in f count as present. A file section with an
                        // unknown Type is therefore treated as missing, and the current item is
                        // appended.
                        if (!f.ContainsKey(x1.Name)) ol.Add(currentData[i]);
                    }
                    if (currentData[i].GetType() == typeof(FeaturesLocation))
                    {
                        FeaturesLocation x1 = (FeaturesLocation)currentData[i];
                        if (!f.ContainsKey(x1.Name)) ol.Add(currentData[i]);
                    }
                    if (currentData[i].GetType() == typeof(FeaturesBorder))
                    {
                        FeaturesBorder x1 = (FeaturesBorder)currentData[i];
                        if (!f.ContainsKey(x1.Name)) ol.Add(currentData[i]);
                    }
                    if (currentData[i].GetType() == typeof(FeaturesShadow))
                    {
                        FeaturesShadow x1 = (FeaturesShadow)currentData[i];
                        if (!f.ContainsKey(x1.Name)) ol.Add(currentData[i]);
                    }
                    if (currentData[i].GetType() == typeof(FeaturesNumeric))
                    {
                        FeaturesNumeric x1 = (FeaturesNumeric)currentData[i];
                        if (!f.ContainsKey(x1.Name)) ol.Add(currentData[i]);
                    }
                    if (currentData[i].GetType() == typeof(FeaturesCheckBox))
                    {
                        FeaturesCheckBox x1 = (FeaturesCheckBox)currentData[i];
                        if (!f.ContainsKey(x1.Name)) ol.Add(currentData[i]);
                    }
                    if (currentData[i].GetType() == typeof(FeaturesImage))
                    {
                        FeaturesImage x1 = (FeaturesImage)currentData[i];
                        if (!f.ContainsKey(x1.Name)) ol.Add(currentData[i]);
                    }
                    if (currentData[i].GetType() == typeof(FeaturesLink))
                    {
                        FeaturesLink x1 = (FeaturesLink)currentData[i];
                        if (!f.ContainsKey(x1.Name)) ol.Add(currentData[i]);
                    }
                    if (currentData[i].GetType() == typeof(FeaturesBackground))
                    {
                        FeaturesBackground x1 = (FeaturesBackground)currentData[i];
                        if (!f.ContainsKey(x1.Name)) ol.Add(currentData[i]);
                    }
                    if (currentData[i].GetType() == typeof(FeaturesRadius))
                    {
                        FeaturesRadius x1 = (FeaturesRadius)currentData[i];
                        if (!f.ContainsKey(x1.Name)) ol.Add(currentData[i]);
                    }
                }
            }

            // The file is rewritten on every call, so newly added structure entries become part of
            // the value file from now on.
            WriteValueFile(ol,file);
            return ol;

        }
        #endregion

        #region ToString Function
        /// <summary>
        /// Converts one feature object into an INI section: a "[Name]" line followed by Key="value"
        /// lines, each ending in Environment.NewLine. Null or an unrecognised type returns an empty
        /// string, so WriteValueFile skips it silently.
        /// </summary>
        public static string ToIniString(object o)
        {
            string s = "";
            // Each block below tests the exact runtime type, so at most one block matches any
            // object, and derived types produce nothing.
            if (o != null)
            {
                if (o.GetType() == typeof(FeaturesHeader))
                {
                    FeaturesHeader x = (FeaturesHeader)o;
                    s += "[" + x.Name + "]" + Environment.NewLine;
                    s += "Type=\"CheckGroup\"" + Environment.NewLine;
                    // Bools render through ToString as "True" or "False", which both
                    // Convert.ToBoolean and ConvertToBoolean accept when the file is read back.
                    s += "CheckBox=\"" + x.HaveCheckBox + "\"" + Environment.NewLine;
                    s += "Value=\"" + x.Value + "\"" + Environment.NewLine;
                    // Target is written but ReadValueFile does not restore it from the value file.
                    s += "Target=\"" + x.Target.ToString() + "\"" + Environment.NewLine;
                }
                if (o.GetType() == typeof(FeaturesBorder))
                {
                    FeaturesBorder x = (FeaturesBorder)o;
                    s += "[" + x.Name + "]" + Environment.NewLine;
                    s += "Type=\"Border\"" + Environment.NewLine;
                    s += "Width=\"" + x.Width + "\"" + Environment.NewLine;
                    s += "Style=\"" + x.Style + "\"" + Environment.NewLine;
                    s += "Color=\"" + x.Color + "\"" + Environment.NewLine;
                    s += "Opacity=\"" + x.Opacity + "\"" + Environment.NewLine;
                    s += "Active=\"" + x.Active + "\"" + Environment.NewLine;
                }
                if (o.GetType() == typeof(FeaturesShadow))
                {
                    FeaturesShadow x = (FeaturesShadow)o;
                    s += "[" + x.Name + "]" + Environment.NewLine;
                    s += "Type=\"Shadow\"" + Environment.NewLine;
                    s += "Opacity=\"" + x.Opacity + "\"" + Environment.NewLine;
                    // Field order here must stay in step with the Shadow parsing in ReadValueFile,
                    // which indexes the split parts 0 to 4 by position.
                    s += "Data=\"" + x.PosX + "|" + x.PosY + "|" + x.Blur + "|"
                        + x.Spread + "|" + x.Color + "\"" + Environment.NewLine;
                    s += "Active=\"" + x.Active + "\"" + Environment.NewLine;
                    s += "InSet=\"" + x.InSet + "\"" + Environment.NewLine;
                }
                if (o.GetType() == typeof(FeaturesCheckBox))
                {
                    FeaturesCheckBox x = (FeaturesCheckBox)o;
                    s += "[" + x.Name + "]" + Environment.NewLine;
                    s += "Type=\"CheckBox\"" + Environment.NewLine;
                    s += "Value=\"" + x.Value + "\"" + Environment.NewLine;
                }
                if (o.GetType() == typeof(FeaturesNumeric))
                {
                    FeaturesNumeric x = (FeaturesNumeric)o;
                    s += "[" + x.Name + "]" + Environment.NewLine;
                    s += "Type=\"Numeric\"" + Environment.NewLine;
                    s += "Active=\"" + x.Active + "\"" + Environment.NewLine;
                    s += "Value=\"" + x.Value + "\"" + Environment.NewLine;
                    s += "Default=\"" + x.Default + "\"" + Environment.NewLine;
                }
                if (o.GetType() == typeof(FeaturesLink))
                {
                    FeaturesLink x = (FeaturesLink)o;
                    s += "[" + x.Name + "]" + Environment.NewLine;
                    s += "Type=\"Link\"" + Environment.NewLine;
                    s += "Active=\"" + x.Active + "\"" + Environment.NewLine;
                    // Calling ToString on Link, and on File, Repeat, Color and the unit fields
                    // below, throws NullReferenceException if that field is null, aborting the
                    // whole WriteValueFile call.
                    s += "Link=\"" + x.Link.ToString() + "\"" + Environment.NewLine;
                }
                if (o.GetType() == typeof(FeaturesLocation))
                {
                    FeaturesLocation x = (FeaturesLocation)o;
                    s += "[" + x.Name + "]" + Environment.NewLine;
                    s += "Type=\"Location\"" + Environment.NewLine;
                    s += "LeftUnit=\"" + x.LeftUnit.ToString()  + "\"" + Environment.NewLine;
                    s += "TopUnit=\"" + x.TopUnit.ToString() + "\"" + Environment.NewLine;
                    // Points are written as "X|Y" to match the two-part split used when reading
                    // Percent and Pixel.
                    s += "Percent=\"" + x.LocationPercent.X  + "|" + x.LocationPercent.Y + "\"" + Environment.NewLine;
                    s += "Pixel=\"" + x.LocationPixel.X + "|" + x.LocationPixel.Y + "\"" + Environment.NewLine;
                }
                if (o.GetType() == typeof(FeaturesRadius))
                {
                    FeaturesRadius x = (FeaturesRadius)o;
                    s += "[" + x.Name + "]" + Environment.NewLine;
                    s += "Type=\"Radius\"" + Environment.NewLine;
                    s += "Active=\"" + x.Active + "\"" + Environment.NewLine;
                    s += "Mode=\"" + x.Mode+ "\"" + Environment.NewLine;
                    // For a radius named r1 with Active true, Mode 0 and corners 5,5,0,0, the
                    // output is [r1], Type="Radius", Active="True", Mode="0" and Data="5|5|0|0".
                    s += "Data=\"" + x.TopLeft + "|" + x.TopRight + "|" + x.BottomRight + "|"+ x.BottomLeft + "\"" + Environment.NewLine;
                }
                if (o.GetType() == typeof(FeaturesImage))
                {
                    FeaturesImage x = (FeaturesImage)o;
                    s += "[" + x.Name + "]" + Environment.NewLine;
                    s += "Type=\"Image\"" + Environment.NewLine;
                    s += "File=\"" + x.File.ToString() + "\"" + Environment.NewLine;
                    s += "Animated=\"" + x.IsAnimated + "\"" + Environment.NewLine;
                    // Size is written as "Width|Height" and Resize after it. Key order within a
                    // section does not matter to ReadValueFile, which looks keys up by name.
                    s += "Size=\"" + x.Dimension.Width + "|" + x.Dimension.Height + "\"" + Environment.NewLine;
                    s += "Resize=\"" + x.Resize + "\"" + Environment.NewLine;
                }
                if (o.GetType() == typeof(FeaturesBackground))
                {
                    FeaturesBackground x = (FeaturesBackground)o;
                    s += "[" + x.Name + "]" + Environment.NewLine;
                    s += "Type=\"Background\"" + Environment.NewLine;
                    s += "File=\"" + x.File.ToString() + "\"" + Environment.NewLine;
                    // Background adds Repeat, Color and Opacity to the image keys. These are the
                    // extra keys ReadValueFile reads only in its Background case.
                    s += "Repeat=\"" + x.Repeat.ToString() + "\"" + Environment.NewLine;
                    s += "Color=\"" + x.Color.ToString() + "\"" + Environment.NewLine;
                    s += "Opacity=\"" + x.Opacity + "\"" + Environment.NewLine;
                    s += "Animated=\"" + x.IsAnimated + "\"" + Environment.NewLine;
                    s += "Size=\"" + x.Dimension.Width + "|" + x.Dimension.Height + "\"" + Environment.NewLine;
                    s += "Resize=\"" + x.Resize + "\"" + Environment.NewLine;
                }
            }
            // String concatenation builds a new string for every line; the result is the full
            // section text, or an empty string when nothing matched.
            return s;
        }
        #endregion

    }

}
