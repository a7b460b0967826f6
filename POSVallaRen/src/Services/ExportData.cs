/*
 * Appends each list item's public property values as semicolon-separated rows to
 * basePath/fileName.csv, writing a header row of property names first only when the file does not
 * exist yet.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;
namespace POS.VallaRen.Services

{
  public static class ExportData
    {
        

        public static void ExportCsv<T>(string basePath, List<T> genericList, string fileName)
        {
          var sb = new StringBuilder();
          string filePathName = Path.Combine(basePath, fileName + ".csv");
          string strHeader = "";

          PropertyInfo[] properties = typeof(T).GetProperties();

          // An existing file gets no new header, so rows are appended under whatever header it
          // already has.
          if (!System.IO.File.Exists(filePathName))
          {
            // Create returns an open stream, and closing it lets the StreamWriter below open the
            // same file.
            System.IO.File.Create(filePathName).Close();

            foreach (var prop in typeof(T).GetProperties())
            {
              strHeader = strHeader + prop.Name + ";";
            }
            strHeader = strHeader.Substring(0, strHeader.Length - 1);
            sb.AppendLine(strHeader);
            StreamWriter swo = new StreamWriter(filePathName, true);
            swo.Write(sb.ToString());
            swo.Close();
          }


          foreach (var item in genericList)
          {
            sb = new StringBuilder();
            string strRow = "";
            foreach (var prop in properties)
            {
              // A null value becomes an empty field: values 5, null and "a" give "5;;a" once the
              // trailing semicolon is removed.
              strRow = strRow + prop.GetValue(item, null)?.ToString() + ";";
            }
            strRow = strRow.Substring(0, strRow.Length - 1);
            sb.AppendLine(strRow);

            StreamWriter swo = new StreamWriter(filePathName, true);
            swo.Write(sb.ToString());
            swo.Close();
          }

        }

    }
}
