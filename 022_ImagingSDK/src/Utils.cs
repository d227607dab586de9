/*
 * Static helpers for the SDK: bitmap format conversion, plain-text and PHP-serialized file storage
 * through PHPserializer, reflection-based copying between objects and Hashtables, Rijndael file
 * encryption, filename cleaning, window placement near the mouse pointer and a Unix time stamp.
 * ObjectToHashtable turns public properties into nested Hashtables whose leaves are strings, which
 * SavePhpSerialized or PhpSerializedToString can write. ReadFile parses such text back into a
 * Hashtable, and HashtableToObject copies its scalar entries onto an existing object. No method
 * keeps state between calls.
 */
using System;
using System.Text;
using System.IO;
using SentraComponents;
using System.Reflection;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Imaging.SDK
{
    public static class  Utils
    {        
        /// <summary>
        /// Redraws the image into a new 32bpp ARGB bitmap of the same pixel size; drawing into an
        /// explicit rectangle keeps that size whatever the source's resolution. The caller owns
        /// both bitmaps.
        /// </summary>
        public static Bitmap ConvertTo32bpp(Bitmap img)
        {
            var bmp = new Bitmap(img.Width, img.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (Graphics gr = Graphics.FromImage(bmp))
                gr.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height));
            return bmp;
        }

        /// <summary>
        /// Serializes o and writes the text to file, creating the file or replacing its contents.
        /// </summary>
        public static void SavePhpSerialized(object o, string file)
        {
            PHPserializer ps = new PHPserializer();
            ps.XMLSafe = false;

            string res = ps.Serialize(o);
            TextWriter tw = new StreamWriter(@file);
            tw.Write(res);
            tw.Close();
            tw.Dispose();

        }

        public static string PhpSerializedToString(object o)
        {
            PHPserializer ps = new PHPserializer();
            ps.XMLSafe = false;

            string res = ps.Serialize(o);
            return res;
        }

        /// <summary>
        /// Translates an object into a hashtable structure
        /// normal structure
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static System.Collections.Hashtable ObjectToHashtable(object o)
        {
            // A Hashtable is returned as is, not copied. A string reaching this point, either as
            // the top-level argument or as a property declared as some other type, yields an empty
            // table.
            if (o is Hashtable) return (Hashtable)o;
            if (o is string) return new Hashtable();
            System.Collections.Hashtable res = new Hashtable();
            Type t = o.GetType();

            //it's an object as a normal structure
            PropertyInfo[] pi = t.GetProperties();
            foreach (PropertyInfo p in pi)
            {
                // Scalars are stored as text through Convert.ToString, which uses the current
                // culture for decimal and double and gives "True" or "False" for bool.
                // HashtableToObject parses them back with the current culture.
                if (p.PropertyType == typeof(string) 
                    || p.PropertyType == typeof(int) 
                    || p.PropertyType == typeof(decimal) 
                    || p.PropertyType == typeof(double) 
                    || p.PropertyType == typeof(bool))
                    res.Add(p.Name, Convert.ToString(p.GetValue(o, null)));
                else
                    if (p.PropertyType.Name == "FileFormat")
                    {
                        // A property whose type is named FileFormat, in any namespace, is stored
                        // as its ToString text rather than expanded.
                        var tmp = p.GetValue(o, null);
                        res.Add(p.Name, p.GetValue(o, null).ToString());
                    }
                    else
                    {
                        // Every other property type is expanded recursively into a nested
                        // Hashtable, and a null value becomes an empty one.
                        var tmp = p.GetValue(o, null);
                        res.Add(p.Name, tmp == null ? new Hashtable() : ObjectToHashtable(tmp));
                    }
            }            

            return res;
        }

        /// <summary>
        /// Reads the whole file as text, taking the encoding from a byte-order mark if present and
        /// otherwise assuming UTF-8.
        /// </summary>
        public static string  ReadFileAsString(string File)
        {
            PHPserializer ps = new PHPserializer();

            TextReader tr = new StreamReader(@File);
            string res = tr.ReadToEnd();
            tr.Close();
            tr.Dispose();

            return res;
        }

        /// <summary>
        /// Creates or overwrites File with Data, written as UTF-8 without a byte-order mark.
        /// </summary>
        public static void WriteFileFromString(string File, string Data)
        {
            PHPserializer ps = new PHPserializer();

            TextWriter tr = new StreamWriter(@File);
            tr.Write(Data);
            tr.Close();
            tr.Dispose();                        
        }

        public static System.Collections.Hashtable ReadFile(System.IO.Stream stream)
        {
            PHPserializer ps = new PHPserializer();

            // Rewinds before reading, so the stream must support seeking. Closing the reader also
            // closes the stream, so the caller cannot use it afterwards.
            stream.Position = 0;
            var tr = new StreamReader(stream);
            string res = tr.ReadToEnd();
            tr.Close();
            tr.Dispose();


            Hashtable data = new Hashtable();
            // If the deserialized top-level value is not a Hashtable, the cast throws
            // InvalidCastException.
            return (Hashtable)ps.Deserialize(res);
        }

        /// <summary>
        /// Same as the stream overload, but reads from a path.
        /// </summary>
        public static System.Collections.Hashtable ReadFile(string File)
        {
            PHPserializer ps = new PHPserializer();

            TextReader tr = new StreamReader(@File);
            string res = tr.ReadToEnd();
            tr.Close();
            tr.Dispose();

            Hashtable data = new Hashtable();
            return  (Hashtable)ps.Deserialize(res);
        }

        /// <summary>
        /// Translates a hashtable into an object
        /// </summary>
        /// <param name="h"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        public static object HashtableToObject(Hashtable h, object r)
        {
            // Fills r in place and returns the same instance, and a null table leaves r untouched.
            // Only public properties of the five scalar types below whose names are keys are set;
            // others, including the nested tables made by ObjectToHashtable, are ignored.
            if (h == null) return r;
            Type t = r.GetType();
            //it's an object as a normal structure
            PropertyInfo[] pi = t.GetProperties();
            foreach (PropertyInfo p in pi)
            {
                if (h.ContainsKey(p.Name))
                {
                    // A string property receives the stored object directly, so the entry must
                    // already be a string or null, or SetValue throws. The other types go through
                    // Convert, which parses text such as "42" or "True".
                    if (p.PropertyType == typeof(string))
                        p.SetValue(r, h[p.Name], null);
                    if (p.PropertyType == typeof(int))
                        p.SetValue(r, Convert.ToInt32(h[p.Name]), null);
                    if (p.PropertyType == typeof(decimal))
                        p.SetValue(r, Convert.ToDecimal(h[p.Name]), null);
                    if (p.PropertyType == typeof(double))
                        p.SetValue(r, Convert.ToDouble(h[p.Name]), null);
                    if (p.PropertyType == typeof(bool))
                        p.SetValue(r, Convert.ToBoolean(h[p.Name]), null);
                }

            }
            return r;
        }


        /// <summary>
        /// Encrypts with Rijndael at its defaults (128-bit block, CBC, PKCS7 padding), using the
        /// UTF-8 bytes of skey as both key and IV. The IV must match the 16-byte block, so skey
        /// must encode to exactly 16 bytes; any other length throws. Every exception here is shown
        /// in a message box.
        /// </summary>
        public static void EncryptFile(string inputFile, string outputFile, string skey)
        {

            try
            {
                using (RijndaelManaged RMCrypto = new RijndaelManaged())
                {
                    byte[] key = System.Text.Encoding.UTF8.GetBytes(skey);
                    byte[] IV = System.Text.Encoding.UTF8.GetBytes(skey);

                    using (System.IO.FileStream fsCrypt = new System.IO.FileStream(outputFile, System.IO.FileMode.Create))
                    {
                        using (ICryptoTransform encryptor = RMCrypto.CreateEncryptor(key, IV))
                        {
                            // The nesting disposes the CryptoStream before the output FileStream,
                            // and that disposal writes the final padded block into the still-open
                            // file.
                            using (CryptoStream cryptostream = new CryptoStream(fsCrypt, encryptor, CryptoStreamMode.Write))
                            {
                                using (System.IO.FileStream fsIn = new System.IO.FileStream(inputFile, System.IO.FileMode.Open))
                                {
                                    int data;
                                    // Copies one byte at a time until ReadByte returns -1 at the
                                    // end of the input.
                                    while ((data = fsIn.ReadByte()) != -1)
                                    {
                                        cryptostream.WriteByte((byte)data);
                                    }
                                }
                            }
                        }
                    }

                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reverses EncryptFile, so skey must follow the same 16-byte rule and equal the key used
        /// to encrypt. The output file is created before decryption starts, so it exists even when
        /// decryption fails partway.
        /// </summary>
        public static void DecryptFile(string inputFile, string outputFile, string skey)
        {

            try
            {
                using (RijndaelManaged RMCrypto = new RijndaelManaged())
                {
                    byte[] key = System.Text.Encoding.UTF8.GetBytes(skey);
                    byte[] IV = System.Text.Encoding.UTF8.GetBytes(skey);

                    using (System.IO.FileStream fsCrypt = new System.IO.FileStream(inputFile, System.IO.FileMode.Open))
                    {
                        using (System.IO.FileStream fsOut = new System.IO.FileStream(outputFile, System.IO.FileMode.Create))
                        {
                            using (ICryptoTransform encryptor = RMCrypto.CreateDecryptor(key, IV))
                            {
                                // In Read mode the CryptoStream pulls ciphertext from the input
                                // and strips the padding, so ReadByte returns -1 after the last
                                // plain byte.
                                using (CryptoStream cryptostream = new CryptoStream(fsCrypt, encryptor, CryptoStreamMode.Read))
                                {                                    
                                    int data;
                                    while ((data = cryptostream.ReadByte()) != -1)
                                    {
                                        fsOut.WriteByte((byte)data);
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Removes every character that is invalid in a file name or a path; Regex.Escape lets the
        /// set sit inside a character class. Example on Windows: "a:b?.txt" becomes "ab.txt".
        /// </summary>
        public static string RemoveIllegalChar(string illegal)
        {
            string regexSearch = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(string.Format("[{0}]", System.Text.RegularExpressions.Regex.Escape(regexSearch)));
            return r.Replace(illegal, "");
        }

        /// <summary>
        /// keeps the location if the window centered on the mouse fits the screen,
        /// otherwise returns a visible position near the mouse
        /// </summary>
        /// <param name="loc"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static Point WinEnsureVisibleIfRequired(Point loc, System.Drawing.Size size)
        {
            // Only the right and bottom edges are compared, against the primary screen's
            // working-area width and height. Example: working area 1920x1040, size 400x300, mouse
            // at (1800, 500): x 1600 overflows (2000), so it becomes 1920-400-10 = 1510, y stays
            // 500-230 = 270, and (1510, 270) is returned. An exact fit at an edge also takes the
            // clamping branch and returns the computed point rather than loc.
            Point p = new Point();            
            int x = Control.MousePosition.X;
            int y = Control.MousePosition.Y;
            // The candidate is centred horizontally on the pointer and placed 80 px higher than
            // vertical centring.
            p.Y = y - (size.Height / 2 + 80);
            p.X = x - (size.Width / 2);
            if (p.X+size.Width < System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width
               && p.Y + size.Height < System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height
               )
                return loc;
            else
            {
                if (p.X + size.Width > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width)
                    p.X = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - size.Width - 10;
                if (p.Y + size.Height > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height)
                    p.Y = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - size.Height - 10;
                // A 10-px margin at the top and left is applied last, so it wins when the window
                // is larger than the working area.
                if (p.Y < 10) p.Y = 10;
                if (p.X < 10) p.X = 10;
                return p;
            }            
        }

        /// <summary>
        /// center the window, but ensures it will be visible
        /// </summary>
        /// <param name="loc"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static Point WinEnsureVisible(Point loc, System.Drawing.Size size)
        {
            // Always centres on the pointer and clamps with the same 10-px margins; loc is not
            // read.
            Point p = new Point();            
            int x = Control.MousePosition.X;
            int y = Control.MousePosition.Y;
            p.Y = y - (size.Height / 2);
            p.X = x - (size.Width / 2);
            if (p.X + size.Width > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width)
                p.X = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - size.Width - 10;
            if (p.Y + size.Height > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height)
                p.Y = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - size.Height - 10;
            if (p.Y < 10) p.Y = 10;
            if (p.X < 10) p.X = 10;
            return p;

        }

        /// <summary>
        /// return a unix timestamp
        /// </summary>
        /// <returns></returns>
        public static long UnixTime()
        {            
            // Ticks are 100-ns units, so dividing by 10,000,000 gives whole seconds, truncated.
            var utc0 = new DateTime(1970, 1, 1).Ticks;
            var unixTime = (DateTime.UtcNow.Ticks - utc0) / 10000000;
            return unixTime;

        }        
               
    }


}
