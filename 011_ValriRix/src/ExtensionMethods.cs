using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.IO;
using System.Windows;
using System.Xml;
using System.Xml.Serialization;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Media;
using System.Web;
using ValriRix.Properties;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Documents;
using Microsoft.VisualBasic;

namespace ValriRix
{
    /// <summary>
    /// A class containing extensions for lib data types and others.
    /// </summary>
    public static class ExtensionMethods
    {

        #region Extensions Methods - VB Replace
        /// <summary>
        ///  Searches a string beginning at start and replaces occurrences of a substring in the string with another substring a specified number of times, using a specified comparison method.
        /// The replaced string is clear and recreated.
        /// <o= Ex. mystring = mystring.Replace("a", "c", Microsoft.VisualBasic.CompareMethod.Text) =>  mystring = mystring.Compare("a", "c")
        /// </summary>
        /// <param name="sb">Extensions Objects</param>
        /// <param name="oldValue">searchFor substring</param>
        /// <param name="newValue">replaceWith substring</param>
        /// <param name="Compare">CompareMethod for start and count.</param>

        public static void Replace(this StringBuilder sb, string oldValue, string newValue, Microsoft.VisualBasic.CompareMethod Compare)
        {
            // The builder is emptied and refilled with the result, so callers keep the same
            // instance.
            var str = sb.ToString();
            sb.Clear();

            // Start 1 and count -1 ask VB Strings.Replace to search from the first character and
            // replace every occurrence; with CompareMethod.Text the match ignores case.
            sb.Append(Microsoft.VisualBasic.Strings.Replace(str, oldValue, newValue, 1, -1, Compare));
        }

        /// <summary>
        /// Searches a string beginning at start and replaces occurrences of a substring in the string with another substring a specified number of times, using a specified comparison method.
        /// <o= Ex. mystring = mystring.Replace("a", "c", Microsoft.VisualBasic.CompareMethod.Text) =>  mystring = mystring.Compare("a", "c")\
        /// </summary>
        /// <param name="str"></param>
        /// <param name="oldValue">searchFor substring</param>
        /// <param name="newValue">replaceWith substring</param>
        /// <param name="Compare">CompareMethod for start and count.</param>
        /// <returns></returns>
        public static string Replace(this string str, string oldValue, string newValue, Microsoft.VisualBasic.CompareMethod Compare)
        {
            // Start 1 and count -1 replace every occurrence from the first character;
            // CompareMethod.Text makes the match case-insensitive.
            return Microsoft.VisualBasic.Strings.Replace(str, oldValue, newValue, 1, -1, Compare);
        }
        #endregion

        /// <summary>
        /// A function based on regex function // from SO: http://stackoverflow.com/questions/123336/how-can-you-strip-non-alphanumeric-characters-from-a-string
        /// </summary>
        /// <param name="strIn"></param>
        /// <returns></returns>
        public static string CleanInput(this string strIn)
        {
            // Replace invalid characters with empty strings.
            try
            {
                // Keeps word characters, dots, underscores and hyphens; everything else is
                // dropped, so "a b/c.txt" becomes "abc.txt".
                return Regex.Replace(strIn, @"[^\w\._-]", "");
            }
            // If we timeout when replacing invalid characters, 
            // we should return Empty.
            catch (Exception)
            {
                // Any exception from the replace, including a null input, yields an empty string
                // instead of propagating.
                return String.Empty;
            }
        }

        /// <summary>
        /// Append a new text into the SB with checking the if text is empty.
        /// </summary>
        /// <param name="sb">SB instance</param>
        /// <param name="value">Value that will be appended to the StringBuilder.</param>
        public static void AppendLineIfNotEmpty(this StringBuilder sb, string value)
        {
            // A line break goes in only between entries, so the first value is never preceded by
            // an empty line.
            if (sb.Length > 0) sb.AppendLine();
            sb.Append(value);
        }

        /// <summary>
        /// Divide a double number equally by X in specific decimal precision
        /// </summary>
        /// <param name="dbl">The double value that will be divided equally.</param>
        /// <param name="number">number of divisions</param>
        /// <param name="decimalPrecision">number after the <c ref="">decimal point</c> to be returned.</param>
        /// <returns>array of double, divided equally.</returns> 
        public static double[] DivideEquallyBy(this Double dbl, int number, uint decimalPrecision)
        {
            // With number zero or negative the loop never runs and an empty array is returned.
            List<Double> temp = new List<double>();

            //get rounded value to compare
            var roundedDouble = Math.Round(dbl, (int)decimalPrecision, MidpointRounding.ToEven);

            // Each share is the rounded quotient; the last share absorbs the rounding gap so the
            // parts add up to the rounded total.
            for (int i = 0; i < number; i++)
            {
                temp.Add(Math.Round((dbl / number), (int)decimalPrecision, MidpointRounding.ToEven));

                // Example: 10 into 3 at 2 places gives 3.33, 3.33, then 3.33 + (10.00 - 9.99) =
                // 3.34.
                if (i == number - 1)
                {
                    //check if sum is equal original dbl. if not make the difference to the last value.
                    temp[i] += (roundedDouble - temp.Sum(dblvalue => dblvalue));
                }

            }

            return temp.ToArray();
        }

        /// <summary>
        /// Converts the String to a Double.
        /// </summary>
        /// <param name="me">String object that will be converted.</param>
        /// <param name="DefaultValue">Default value that will be returned, with error / invalir format.</param>
        /// <returns>Double converted; or <see cref="DefaultValue"/> value.</returns>
        public static double ToDouble(this string me, double DefaultValue = 0)
        {
            // Blank input returns the default; any other text goes to the interop parser, whose
            // result is returned even when it cannot parse.
            if (string.IsNullOrWhiteSpace(me)) return DefaultValue;
            return UiUtilsInterop.ToObtavexDouble(me);
        }

        /// <summary>
        /// Parses the string to Json format (escaap extra chars).
        /// </summary>
        /// <param name="str">Original string.</param>
        /// <returns>String formatted to Json.</returns>
        public static string ParseToJsonString(this string str)
        {
            // The second argument wraps the encoded text in double quotes.
            return HttpUtility.JavaScriptStringEncode(str, true);
        }
        #region XML HANDLE - EXTENSION

        /// <summary>
        /// Get an XML content from a Class.
        /// </summary>
        /// <param name="obj">object that will be convert to XML (it must be a class).</param>
        /// <param name="FormatXml">if true will return a XML format, otherwise will return a stream (in one line) xml format.</param>
        /// <returns></returns>
        public static string GetXml(this object obj, bool FormatXml = false)
        {
            // The reader is disposed before the stream leaves scope, so the stream is never read
            // after disposal.
            string serialized = "";
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (var reader = new StreamReader(memoryStream))
                {
                    DataContractSerializer serializer = new DataContractSerializer(obj.GetType());
                    serializer.WriteObject(memoryStream, obj);
                    // The serializer leaves the position at the end; it must be rewound or
                    // ReadToEnd returns nothing.
                    memoryStream.Position = 0;
                    serialized = reader.ReadToEnd();
                }
            }

            // Unformatted output is the serializer text exactly as written, on one line.
            if (!FormatXml) return serialized;

            // The text is reparsed only to reindent it; the XML declaration is dropped and
            // two-space indents with CRLF line breaks are used.
            var doc = new XmlDocument();
            doc.LoadXml(serialized);

            var sb = new StringBuilder();
            var settings = new XmlWriterSettings();
            settings.Encoding = Encoding.UTF8;
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;
            settings.IndentChars = ("  ");
            settings.NewLineChars = ("\r\n");
            settings.NewLineHandling = NewLineHandling.Replace;
            using (XmlWriter writer = XmlWriter.Create(sb, settings))
            {
                doc.Save(writer);
            }
            return (sb.ToString());
        }

        /// <summary>
        /// Gets an Xml from a class.
        /// </summary>
        /// <typeparam name="T">A specific Type of a class.</typeparam>
        /// <param name="obj">Xml that will be converted to a specific Class (Type T).</param>
        /// <returns>returns an defined class object.</returns>
        public static T GetObjectXml<T>(this string obj)
        {
            // Null or empty text yields default(T): null for classes, zero values for structs.
            if (string.IsNullOrEmpty(obj)) return default(T);
            Stream stream = null;
            try
            {
                // could not write text directly to the stream:
                stream = new MemoryStream();
                // The text is stored as UTF-8 bytes so the serializer can read it from a stream.
                byte[] data = System.Text.Encoding.UTF8.GetBytes(obj);//in your case you have it in already in the form of string.
                stream.Write(data, 0, data.Length);//push your byte[] into the stream.
                // Rewinding is required; the write left the position at the end of the data.
                stream.Position = 0;//make sure you "rewind" the stream to the beginning

                DataContractSerializer deserializer = new DataContractSerializer(typeof(T));
                // An XML root that does not match the data contract of T throws from ReadObject.
                return (T)deserializer.ReadObject(stream);
            }
            finally
            {
                if (stream != null)
                    stream.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Copies a Directory structure from one location to another, with the option of recursively copying the sub-directories.
        /// </summary>
        /// <param name="DirectoryInfo">The Directory we wish to copy the structure and files of.</param>
        /// <param name="DestinationPath">Where you wish to copy it to.</param>
        /// <param name="CopySubDirectories">Wish to copy the sub-directories (recursively)</param>
        /// <exception cref="DirectoryNotFoundException">This exception is thrown when the source directory could not be found.</exception>
        /// <exception cref="IOException">This exception is thrown when there is already a directory with the same name as the one being copied in the destination location.</exception>
        /// <exception cref="ArgumentException">This exception is thrown if the source or destination path as invalid.</exception>
        /// <exception cref="UnauthorizedAccessException">This exception is thrown if we do not have sufficient priveleges to access the File System.</exception>
        public static void Copy
        (
            this DirectoryInfo DirectoryInfo,
            string DestinationPath,
            bool CopySubDirectories,
            bool OverwriteFiles,
            bool IgnoreThrownErrors = false
        )
        {
            //Obtains the directories in the current DirectoryInfo
            //All code is from MSDN - http://msdn.microsoft.com/en-us/library/system.io.directoryinfo.aspx
            DirectoryInfo[] DirectoryInfoArray = DirectoryInfo.GetDirectories();

            // GetDirectories is called above before this check, so a missing source throws from
            // that call and this branch is not reached.
            if (!DirectoryInfo.Exists)
            {
                throw new DirectoryNotFoundException
                (
                    "Source directory does not exist or could not be found: "
                    + DirectoryInfo.FullName
                );
            }

            // If the destination directory does not exist, create it. 
            if (!Directory.Exists(DestinationPath))
            {
                Directory.CreateDirectory(DestinationPath);
            }

            //Obtains all the files in the 
            FileInfo[] FileInfoArray = DirectoryInfo.GetFiles();

            //Copies Current FileInfoArray
            foreach (FileInfo FileInfo in FileInfoArray)
            {
                var destFileName = System.IO.Path.Combine(DestinationPath, FileInfo.Name);

                // Without overwrite, files that already exist at the destination are skipped
                // silently rather than raising an error.
                if (OverwriteFiles || !File.Exists(destFileName))
                {
                    try
                    {
                        FileInfo.CopyTo(destFileName, OverwriteFiles);
                    }
                    catch (Exception ex)
                    {
                        // With IgnoreThrownErrors a failed file copy is skipped and the remaining
                        // files are still copied.
                        if (!IgnoreThrownErrors) throw ex;
                    }
                }
            }

            //Copies SubDirectories (to FILE A.K.A RECURSION!)
            if (CopySubDirectories)
            {
                // The subdirectory list was taken before any copying, so folders created during
                // the copy are not included.
                foreach (DirectoryInfo SubDirectoryInfo in DirectoryInfoArray)
                {
                    // The recursive call passes IgnoreThrownErrors on, so subfolders follow the
                    // same error handling as the top folder.
                    string TempPath = System.IO.Path.Combine(DestinationPath, SubDirectoryInfo.Name);

                    //Recursion.
                    Copy(SubDirectoryInfo, TempPath, CopySubDirectories, OverwriteFiles, IgnoreThrownErrors);
                }
            }
        }

        /// <summary>
        /// Set a 'read only' flag to a directory structure, with the option for recursively copying the sub-directories.
        /// </summary>
        /// <param name="DirectoryInfo">The Directory we wish to set the structure and files of.</param>
        /// <exception cref="DirectoryNotFoundException">This exception is thrown when the root directory could not be found.</exception>
        public static void SetReadOnlyFlag
        (
            this DirectoryInfo DirectoryInfo,
            bool ReadOnlyFlagValue,
            bool SetSubDirectories
        )
        {

            if (!DirectoryInfo.Exists)
            {
                throw new DirectoryNotFoundException
                (
                    "Source directory does not exist or could not be found: "
                    + DirectoryInfo.FullName
                );
            }
            else
            {
                // Only the ReadOnly bit is cleared and then set again if requested; all other
                // attributes are kept.
                var attrRoot = (DirectoryInfo.Attributes & ~FileAttributes.ReadOnly) | (ReadOnlyFlagValue ? FileAttributes.ReadOnly : 0);
                DirectoryInfo.Attributes = attrRoot;
            }

            //Obtains all the files in the 
            FileInfo[] FileInfoArray = DirectoryInfo.GetFiles();

            //Copies Current FileInfoArray
            foreach (FileInfo currentFile in FileInfoArray)
            {
                // Same masking as for the folder: only the ReadOnly bit on each file changes.
                var attr = (currentFile.Attributes & ~FileAttributes.ReadOnly) | (ReadOnlyFlagValue ? FileAttributes.ReadOnly : 0);
                currentFile.Attributes = attr;

            }

            //Obtains the directories in the current DirectoryInfo
            //All code is from MSDN - http://msdn.microsoft.com/en-us/library/system.io.directoryinfo.aspx
            if (SetSubDirectories)
            {
                DirectoryInfo[] DirectoryInfoArray = DirectoryInfo.GetDirectories();

                foreach (DirectoryInfo subDirInfo in DirectoryInfoArray)
                {
                    //Recursion.
                    SetReadOnlyFlag(subDirInfo, ReadOnlyFlagValue, SetSubDirectories);
                }
            }
        }

        /// <summary>
        /// A deep copy through a DataContract round trip; T must be serializable by
        /// DataContractSerializer.
        /// </summary>
        public static T Clone<T>(this T source)
        {
            // A null source returns default(T) without serializing.
            if (Object.ReferenceEquals(source, null))
                return default(T);

            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            Stream stream = new MemoryStream();
            serializer.WriteObject(stream, source);
            // The stream is rewound so ReadObject reads from the first byte written.
            stream.Seek(0, SeekOrigin.Begin);
            return (T)serializer.ReadObject(stream);
        }

        public static double FromMmToInches(this double value)
        {
            // An mm value is divided by 25.4 and rounded to 3 decimals, so 25.4 gives 1.000.
            var d = DimensionUnitsHandler.EvalMillimetreToUnit(value, "in");
            d = Math.Round(d, 3, MidpointRounding.ToEven);
            return d;
        }

        public static double FromInchesToMm(this double value)
        {
            // An inch value is multiplied by 25.4 and rounded to 4 decimals, so 1.5 gives 38.1.
            var d = DimensionUnitsHandler.EvalInchToUnit(value, "mm");
            d = Math.Round(d, 4, MidpointRounding.ToEven);
            return d;
        }

        public static int EvalIntegerFromText(this string str, int DefaultValue = 0)
        {
            var retValue = 0;

            // Only null or empty falls back to the default; other non-numeric text throws from
            // Convert.ToInt32.
            if (string.IsNullOrEmpty(str)) retValue = DefaultValue;
            else retValue = Convert.ToInt32(str);

            return retValue;
        }

        /// <summary>
        /// Return a formated string with the number of decimal places between 1-4 and mm|in.
        /// </summary>
        /// <param name="val">value</param>
        /// <param name="unit">unit mm|in</param>
        /// <returns>Formated string</returns>
        public static string ToUIString(this double val, bool roundUp = false, string unit = "", short decimalPlaces = 2, bool concatUnit = true)
        {
            // For "mm" or "in" the configured decimal places replace the decimalPlaces argument;
            // the match ignores case and surrounding spaces.
            if (unit.Trim().ToLower() == "mm") decimalPlaces = Configurations.MillimetresDecimalPlaces;
            if (unit.Trim().ToLower() == "in") decimalPlaces = Configurations.InchesDecimalPlaces;
            if (roundUp)
            {

                var result = MathUtils.RoundUp(val, decimalPlaces);
                // The format pads with zeros to a fixed length, so 2.5 at 3 places reads "2.500".
                return result.ToString("0." + new string('0', decimalPlaces)) + (concatUnit ? unit : "");
            }

            // Math.Round defaults to banker's rounding, so 2.125 at 2 places gives 2.12.
            return System.Math.Round(val, decimalPlaces).ToString("0." + new string('0', decimalPlaces)) + (concatUnit ? unit : "");
        }



        /// <summary>
        /// Trim the string or possibly return the default value
        /// </summary>
        /// <param name="str">The string</param>
        /// <param name="defaultValue">The default value</param>
        /// <returns>A string that has been trimmed of whitespace or the default value if the string was null or empty</returns>
        public static string TrimIfNotNull(this string str, string defaultValue = null)
        {
            // Whitespace-only input counts as empty and returns the default.
            if (string.IsNullOrWhiteSpace(str))
                return defaultValue;
            else
                return str.Trim();
        }

        public static rgb ToRGB(this System.Windows.Media.Color color)
        {
            return new rgb() { r = color.R, g = color.G, b = color.B };
        }

        public static string HandleValueForModifierTypeX8(this string str)
        {
            // Text matching the PICK or VALUE resource strings, ignoring case and spaces, is
            // treated as a placeholder and cleared.
            if (str.Trim().ToLower() == Resources.PICK.Trim().ToLower() || str.Trim().ToLower() == Resources.VALUE.Trim().ToLower()) return "";
            return str;
        }
        public static string TranslateToSQLString(this string s)
        {
            return TsInterop.TranslateToSQLString(s);
        }

        public static string TranslateFromSQLString(this string s)
        {
            return TsInterop.HandleDatabaseChar(s);
        }

        public static object GetDynamicPropertyValue(this object o, string PropertyName)
        {
            object value = null;
            var objType = o.GetType();

            System.Reflection.PropertyInfo property = objType.GetProperty(PropertyName);

            // A property name that does not exist makes GetProperty return null, and this call
            // then throws.
            value = property.GetValue(o, null);

            return value;
        }

        public static void SetDynamicPropertyValue(this object o, string PropertyName, object value)
        {
            var objType = o.GetType();

            System.Reflection.PropertyInfo property = objType.GetProperty(PropertyName);

            property.SetValue(o, value, null);
        }

        public static object IfNullReturns(this object o, object value)
        {
            // DBNull is treated as null, so database values can be passed in directly.
            if (o == null || o == DBNull.Value) return value;
            return o;
        }

        public static T IfNullReturns<T>(this object o, T value)
        {
            if (o == null || o == DBNull.Value) return value;
            // Convert.ChangeType throws when o cannot be converted to T.
            return (T)Convert.ChangeType(o, typeof(T));
        }
    }
}
