/*
 * Ticks CheckedListBox entries named in batch or script files, pulls values out of XML text by
 * plain substring search, and writes XML text to a file. The two ParmsFind methods test each file
 * line against the name of every list item. XMLFind chooses delimiters for the requested pattern
 * and hands them to getInBetween. Some patterns call it twice: the first call narrows the text to
 * a tag or its content, and the second finds an attribute value inside that. No state is kept
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace DVDProfileLoop
{
public class XMLio
{
  public static void BATParmsFind(string filepath, ref CheckedListBox profiledata)

    {
        string  buffer;
        string  itemname;
        int     dashpos;

        if (filepath == "") { return;}

        StreamReader finstream = new StreamReader(filepath);
        string[] items = new string[profiledata.Items.Count];

        // Every item must be a string for this copy into a string array.
        profiledata.Items.CopyTo(items, 0);

        while (!finstream.EndOfStream)
        {
            buffer = finstream.ReadLine();
            {
                for (int k = 0; k < profiledata.Items.Count; k++)
                {
                    dashpos = items[k].IndexOf(" - ");
                    // For "Title - Notes", dashpos is 5 and the name is "Title"; a " - " at
                    // position 0 keeps the whole item.
                    itemname = (dashpos > 0  ? items[k].Substring(0, dashpos) : items[k]);

                    // The line must contain "rem " anywhere and "= name", ignoring case. Boxes are
                    // only ever set, never cleared. Because the match is on a substring, "=
                    // Titles" also ticks the item "Title".
                    if (buffer.ToLower().Contains("rem ") & buffer.ToLower().Contains("= " + itemname.ToLower()))
                    {
                        profiledata.SetItemChecked(k, true);
                    };
                }

            }
        } //while

        finstream.Close();

    } //void - BATParmsFind

    public static void WSFParmsFind(string filepath, ref CheckedListBox profiledata)

    {
        string  buffer;
        string  itemname;
        int     dashpos;

        if (filepath == "") { return;}

        StreamReader finstream = new StreamReader(filepath);

        string[] items = new string[profiledata.Items.Count];

        profiledata.Items.CopyTo(items, 0);

        while (!finstream.EndOfStream)
        {
            buffer = finstream.ReadLine();

            {
                for (int k = 0; k < profiledata.Items.Count; k++)
                {
                    dashpos = items[k].IndexOf(" - ");
                    itemname = (dashpos > 0  ? items[k].Substring(0, dashpos) : items[k]);

                    // Unlike the batch search, "' %" must start the line.
                    if (buffer.ToLower().IndexOf("' %") == 0 & buffer.ToLower().Contains("= " + itemname.ToLower()))
                    {
                        profiledata.SetItemChecked(k, true);
                    };
                }

            }
        } //while

        finstream.Close();

    } //void - WSFParmsFind

    public static void XMLFind(int type, int occurrence, string xmltext, string element, string attribute, ref string found)
    {
      string ls  = "";
      string rs  = "";
      string buf = "";

      // Cleared first, so any type other than 0 to 3, or any failed search, returns "".
      found = "";


      // <element blah blah> --&--> blah blah
      if (type == 0)
      {
        ls = "<" + element;
        rs = ">";

        // For `<Disc id="7">` with element "Disc" and attribute "id", buf is ` id="7"` and found
        // is "7".
        getInBetween(ls, rs, xmltext, ref buf);

        if (buf != "")
        {
          ls = attribute + @"=""";
          rs = @"""";

          getInBetween(ls, rs, buf, ref found);
        }

      }
      // <element>blah blah</element> --&--> blah blah
      else if (type == 1)
      {
        ls = "<" + element + ">";
        rs = "</" + element + ">";

        getInBetween(ls, rs, xmltext, ref found);

      }
      // <element blah blah>blah blah</element> --&--> blah blah
      else if (type == 2)
      {
        // The opening tag must be exactly "<element>", so the attribute is searched in the
        // element's content.
        ls = "<" + element + ">";
        rs = "</" + element + ">";

        getInBetween(ls, rs, xmltext, ref buf);

        if (buf != "")
        {
          ls = attribute + @"=""";
          rs = @"""";

          getInBetween(ls, rs, buf, ref found);
        }

      }
      else if (type == 3)
      {

        ls = attribute + @"=""";
        rs = @"""";
        // Takes the first attribute="..." anywhere in the text.
        getInBetween(ls, rs, xmltext, ref found);

      }
    } //void - xml find

    public static void getInBetween(string ls, string rs, string xmltext, ref string found)
    {
      int left  = 0;
      int right = 0;

      found = "";

      // Only the first ls is used, and rs is searched only after it.
      left = xmltext.IndexOf(ls);

      if (left >= 0)
      {
        right = xmltext.IndexOf(rs, left + ls.Length);

        // An empty span or no rs found (right is -1) leaves found empty.
        if (right > left + ls.Length)
        {
          // For ls "<a>", rs "</a>" and text "x<a>hi</a>": left is 1, right is 6, and the length
          // is 6-1-3=2, giving "hi".
          found = xmltext.Substring(left + ls.Length, right - left - ls.Length);
        }
      }

    } //void - getInBetween


    public static void SaveXMLIfChecked(CheckState checkstate, string filepath, string profilexml){
      // Proc - SaveXML

      if (checkstate == CheckState.Checked)
      {
        // Writes only when the state is Checked, not Indeterminate. FileMode.Create replaces any
        // existing file, and WriteLine adds a trailing newline.
        FileStream  fsout = new FileStream(filepath, FileMode.Create, FileAccess.Write);
        StreamWriter swout = new StreamWriter(fsout);

        swout.Flush();
        swout.BaseStream.Seek(0, SeekOrigin.Begin);
        swout.WriteLine(profilexml);
        swout.Flush();
        swout.Close();
      }

    } //void - SaveXMLIfChecked


} //class


} //namespace
