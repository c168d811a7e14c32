/*
 * Holds a design in one DataSet named "GearsTrain" with two string-column tables, a single-row
 * train table and a pair table with one row per stage page, and moves it to and from an XML file.
 * Callers fill the tables with the two set methods and then call writeXmlFile. On load,
 * readXmlFile clears both tables and refills them from the file, after which the get methods
 * return each row as a string array in column order. The tables are built in the constructor,
 * before any read, because reading ignores the file's schema and fills only the columns already
 * defined here.
 */
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace GearsTrain
{
    /// <summary>
    /// 設計ファイル（歯車列と歯車対ページの入力値をDataTableとしてXMLに保存する）
    /// </summary>
    class XmlFile
    {
        /// <summary>
        /// 歯車列の列名（名称、総段数、種類）
        /// </summary>
        private string[] mGTClasNames = { "GTName", "GTLength", "GPTypes" };

        /// <summary>
        /// 歯車対ページ１行の列名（段、種類、基本15、歯厚4、設計4、駆動8、出力文章）
        /// </summary>
        internal string[] mGPPageHeliNames = {
            "PairNumber", "PairType",
            "Mn", "Alphan", "Hac", "Hfc", "Rfc", "Beta", "Hand1", "Hand2", "ParaC",
            "Z1", "Z2", "Xn1", "Xn2", "B1", "B2",
            "Zm1", "Zm2", "Dp1", "Dp2",
            "DeltaSt1", "DeltaSt2", "DeltaA1", "DeltaA2",
            "Nin", "Tin", "Mu", "Dshaft", "Mate1", "Mate2", "Sigmafp1", "Sigmafp2",
            "OutputText" };

        /// <summary>
        /// Owns both tables, so a single WriteXml or ReadXml call covers the train row and every
        /// pair row together.
        /// </summary>
        private DataSet mDataSet;
        private DataTable mGTClas;
        private DataTable mGPPageHeli;

        //コンストラクタ
        internal XmlFile()
        {
            // The DataSet must exist before makeTable runs, since makeTable adds each table to it.
            // The table names become the element names in the file.
            mDataSet = new DataSet("GearsTrain");
            mGTClas = makeTable("GTClas", mGTClasNames);
            mGPPageHeli = makeTable("GPPageHeli", mGPPageHeliNames);
        }

        /// <summary>
        /// 歯車列の行をセットする
        /// </summary>
        internal void setValueDataTableGTClas(string[] values)
        {
            // Clearing first keeps exactly one train row, which is the row getValueDataTableGTClas
            // reads as row 0.
            mGTClas.Rows.Clear();
            // Values fill the columns by position. An array longer than the column list throws
            // ArgumentException.
            mGTClas.Rows.Add(values);
        }

        /// <summary>
        /// 歯車対ページの行を追加する
        /// </summary>
        internal void setValueDataTableGPPageHeli(string[] values)
        {
            // Appends without clearing, so rows keep the order of the calls. readXmlFile is the
            // only place this table is emptied.
            mGPPageHeli.Rows.Add(values);
        }

        /// <summary>
        /// 歯車列の行を取得する
        /// </summary>
        internal string[] getValueDataTableGTClas()
        {
            // Throws IndexOutOfRangeException when the table has no row, for example after reading
            // a file that holds none.
            return getRowValues(mGTClas.Rows[0]);
        }

        /// <summary>
        /// 歯車対ページの行を段の順に取得する
        /// </summary>
        internal List<string[]> getValueDataTableGPPageHeli()
        {
            List<string[]> rows = new List<string[]>();
            foreach (DataRow row in mGPPageHeli.Rows)
            {
                rows.Add(getRowValues(row));
            }
            return rows;
        }

        /// <summary>
        /// ファイルに書き込む（改行は文字参照にして保存し、読込み時にそのまま戻す）
        /// </summary>
        internal void writeXmlFile(string fileName)
        {
            // Entitize writes line breaks inside values as character references, so a carriage
            // return in OutputText survives the reader's line-end normalisation.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineHandling = NewLineHandling.Entitize;
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                // The inline schema is written for the file's own sake; readXmlFile ignores it.
                mDataSet.WriteXml(writer, XmlWriteMode.WriteSchema);
            }
        }

        /// <summary>
        /// ファイルから読み込む
        /// </summary>
        internal void readXmlFile(string fileName)
        {
            // ReadXml adds rows to the existing tables, so without this clear the rows from an
            // earlier file would stay in front of the new ones.
            mGTClas.Rows.Clear();
            mGPPageHeli.Rows.Clear();
            mDataSet.ReadXml(fileName, XmlReadMode.IgnoreSchema);
        }

        private DataTable makeTable(string tableName, string[] columnNames)
        {
            DataTable table = mDataSet.Tables.Add(tableName);
            foreach (string name in columnNames)
            {
                table.Columns.Add(name, typeof(string));
            }
            return table;
        }

        private static string[] getRowValues(DataRow row)
        {
            // ItemArray has one entry per column, so the result always has the table's full width
            // (34 for the pair table).
            string[] values = new string[row.ItemArray.Length];
            for (int i = 0; i < values.Length; i++)
            {
                // 空の値は書き込まれないため、空文字列に戻す
                values[i] = row.IsNull(i) ? "" : (string)row[i];
            }
            return values;
        }
    }
}
