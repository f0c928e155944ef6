/*
 * Writes the export's rows into a per-project SQLite database through the shared Instance.
 * CreateDatabase first makes the file and its tables on a connection of its own. OpenDataBase then
 * opens the connection that every insert uses until CloseCnnection, with BeginDBTransaction and
 * then CommitTransaction or RollbackTransaction around the inserts. Most tables have a Create...DB
 * method that builds the parameter list and an Insert...DB method that passes that list to Insert,
 * which turns the parameter names into the column list. The DBVersion and ModelInfo rows are built
 * and inserted in one call.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using Newtonsoft.Json;

namespace DBHelper
{
    /// <summary>
    /// The project's database: one SQLite file, named by the project, in the project folder. One
    /// connection is open between OpenDataBase and CloseCnnection, and every insert runs in the
    /// transaction begun on it, if any.
    /// </summary>
    public class SQLHelper
    {
        /// <summary>
        /// Single shared instance, so its connection and transaction fields are shared by every
        /// caller.
        /// </summary>
        public static readonly SQLHelper Instance = new SQLHelper();

        /// <summary>
        /// One table for each kind of row; the columns are the arguments of its Create... method.
        /// Objects are stored as JSON text.
        /// </summary>
        const string Schema = @"
CREATE TABLE DBVersion (Version TEXT, Software TEXT, SoftwareVersion TEXT);
CREATE TABLE ModelInfo (Software TEXT, SoftwareVersion TEXT, NameValue TEXT, Name TEXT, Type TEXT, MeshType TEXT, ExtendInfor TEXT);
CREATE TABLE Level (LevelId TEXT, Name TEXT, BoundingBox TEXT, Category TEXT, LocationCurveId TEXT, ExtendInfor TEXT);
CREATE TABLE Block (BlockId TEXT, Content TEXT);
CREATE TABLE ElementBlock (ElementId TEXT, BlockId TEXT, MaterialId TEXT, Transform TEXT, ExtendInfor TEXT);
CREATE TABLE Material (MaterialId TEXT, Material TEXT);
CREATE TABLE View (ViewId TEXT, Name TEXT, Camera TEXT, Is3DView INTEGER);
CREATE TABLE ViewElement (ViewId TEXT, ElementId TEXT, ""Order"" TEXT, Position TEXT, CategoryId TEXT, Overrides TEXT);
CREATE TABLE Element (ElementId TEXT, Name TEXT, TypeId TEXT, TypeName TEXT, FamilyId TEXT, CategoryValue TEXT, CategoryId TEXT, CategoryName TEXT, Level TEXT, Position TEXT, ""Order"" TEXT, BlockMapping TEXT, ContentMd5 TEXT);
CREATE TABLE ElementProperty (ElementId TEXT, Parameter TEXT);
CREATE TABLE Link (LinkId TEXT, Name TEXT, IsMain INTEGER);
";

        /// <summary>
        /// Null until OpenDataBase and null again after CloseCnnection; Insert runs every statement
        /// on it, so it must be open for any insert.
        /// </summary>
        SQLiteConnection m_connection;
        /// <summary>
        /// Holds the transaction from the last BeginDBTransaction, which CommitTransaction and
        /// RollbackTransaction act on; neither call clears it.
        /// </summary>
        SQLiteTransaction m_transaction;

        /// <summary>
        /// For example, project "School" gives WorkFolder/School/School.db, inside the folder that
        /// Utilitys.CreateProjectDirectory makes and ToPBC packs.
        /// </summary>
        static string GetDatabasePath(string prjName)
        {
            return Path.Combine(UtilityHelper.Utilitys.GetProjectFolder(prjName), prjName + ".db");
        }

        /// <summary>
        /// Creates a new, empty database file (replacing any earlier one) with the schema's tables.
        /// </summary>
        public void CreateDatabase(string prjName)
        {
            // CreateFile makes an empty file and overwrites any file already there. The project
            // folder must exist first, and since Utilitys.CreateProjectDirectory deletes that
            // folder, it has to run before this method, not after.
            SQLiteConnection.CreateFile(GetDatabasePath(prjName));
            // A separate, short-lived connection that is closed when the using block ends; it does
            // not touch m_connection.
            using (SQLiteConnection connection = new SQLiteConnection(GetConnectionString(prjName)))
            {
                connection.Open();
                using (SQLiteCommand command = new SQLiteCommand(Schema, connection))
                {
                    // Schema holds several CREATE TABLE statements, and this one call runs them
                    // all in order. It depends on the fresh file made above, because CREATE TABLE
                    // fails for a table that already exists.
                    command.ExecuteNonQuery();
                }
            }
        }

        public void OpenDataBase(string prjName)
        {
            // Opens the file that CreateDatabase made; call this after CreateDatabase and before
            // BeginDBTransaction or any insert.
            m_connection = new SQLiteConnection(GetConnectionString(prjName));
            m_connection.Open();
        }

        public void CloseCnnection()
        {
            // After this, m_connection is null, so any further insert or transaction needs
            // OpenDataBase again.
            m_connection.Close();
            m_connection = null;
        }

        public void BeginDBTransaction()
        {
            // Every insert from here until commit or rollback belongs to this transaction, so the
            // rows are written together or not at all.
            m_transaction = m_connection.BeginTransaction();
        }

        public void CommitTransaction()
        {
            // Makes every insert since BeginDBTransaction permanent.
            m_transaction.Commit();
        }

        public void RollbackTransaction()
        {
            // Discards every insert made since BeginDBTransaction.
            m_transaction.Rollback();
        }

        public void InsertDBVersion(string version, string software, string softwareVersion)
        {
            // Built and inserted in one step, unlike the tables below, whose Create...DB methods
            // return the list for a later Insert...DB call.
            Insert("DBVersion", new List<SQLiteParameter>
            {
                new SQLiteParameter("@Version", version),
                new SQLiteParameter("@Software", software),
                new SQLiteParameter("@SoftwareVersion", softwareVersion),
            });
        }

        public void InsertModelInfo(string software, string softwareVersion, string nameValue, string name, string type, string meshType, string extendInfor)
        {
            Insert("ModelInfo", new List<SQLiteParameter>
            {
                new SQLiteParameter("@Software", software),
                new SQLiteParameter("@SoftwareVersion", softwareVersion),
                new SQLiteParameter("@NameValue", nameValue),
                new SQLiteParameter("@Name", name),
                new SQLiteParameter("@Type", type),
                new SQLiteParameter("@MeshType", meshType),
                new SQLiteParameter("@ExtendInfor", extendInfor),
            });
        }

        /// <summary>
        /// The Create...DB methods only build parameters; nothing is written until the list reaches
        /// the matching Insert...DB. Each name must be '@' followed by the exact column name,
        /// because Insert derives the columns from the names.
        /// </summary>
        public List<SQLiteParameter> CreateLevelDBParameters(string levelId, string name, string boundingBox, string category, string locationCurveId, string extendInfor)
        {
            return new List<SQLiteParameter>
            {
                new SQLiteParameter("@LevelId", levelId),
                new SQLiteParameter("@Name", name),
                new SQLiteParameter("@BoundingBox", boundingBox),
                new SQLiteParameter("@Category", category),
                new SQLiteParameter("@LocationCurveId", locationCurveId),
                new SQLiteParameter("@ExtendInfor", extendInfor),
            };
        }

        public void InsertLevelDB(List<SQLiteParameter> parameters)
        {
            Insert("Level", parameters);
        }

        public List<SQLiteParameter> CreateBlockDBParameters(string blockId, string content)
        {
            return new List<SQLiteParameter>
            {
                new SQLiteParameter("@BlockId", blockId),
                new SQLiteParameter("@Content", content),
            };
        }

        public void InsertBlockDB(List<SQLiteParameter> parameters)
        {
            Insert("Block", parameters);
        }

        public List<SQLiteParameter> CreateElementBlockDB(string elementId, string blockId, string materialId, string transform, string extendInfor)
        {
            return new List<SQLiteParameter>
            {
                new SQLiteParameter("@ElementId", elementId),
                new SQLiteParameter("@BlockId", blockId),
                new SQLiteParameter("@MaterialId", materialId),
                new SQLiteParameter("@Transform", transform),
                new SQLiteParameter("@ExtendInfor", extendInfor),
            };
        }

        public void InsertElementBlockDB(List<SQLiteParameter> parameters)
        {
            Insert("ElementBlock", parameters);
        }

        /// <summary>
        /// The material object becomes JSON text in the single Material column; a null material is
        /// stored as the text null.
        /// </summary>
        public List<SQLiteParameter> CreateMaterialDB(string materialId, MaterialHelper.mat material)
        {
            return new List<SQLiteParameter>
            {
                new SQLiteParameter("@MaterialId", materialId),
                new SQLiteParameter("@Material", JsonConvert.SerializeObject(material)),
            };
        }

        public void InsertMaterialDB(List<SQLiteParameter> parameters)
        {
            Insert("Material", parameters);
        }

        /// <summary>
        /// is3DView goes into the INTEGER column Is3DView as 1 or 0, and the camera is stored as
        /// JSON text.
        /// </summary>
        public List<SQLiteParameter> CreateViewDB(string viewId, string name, ViewHelper.CameraJson camera, bool is3DView)
        {
            return new List<SQLiteParameter>
            {
                new SQLiteParameter("@ViewId", viewId),
                new SQLiteParameter("@Name", name),
                new SQLiteParameter("@Camera", JsonConvert.SerializeObject(camera)),
                new SQLiteParameter("@Is3DView", is3DView),
            };
        }

        public void InsertViewDB(List<SQLiteParameter> parameters)
        {
            Insert("View", parameters);
        }

        /// <summary>
        /// The overrides object is stored as JSON; an ElementOverrideJson instance has no fields,
        /// so it is stored as {}.
        /// </summary>
        public List<SQLiteParameter> CreateViewElementDB(string viewId, string elementId, string order, string position, string categoryId, ViewHelper.ElementOverrideJson overrides)
        {
            return new List<SQLiteParameter>
            {
                new SQLiteParameter("@ViewId", viewId),
                new SQLiteParameter("@ElementId", elementId),
                new SQLiteParameter("@Order", order),
                new SQLiteParameter("@Position", position),
                new SQLiteParameter("@CategoryId", categoryId),
                new SQLiteParameter("@Overrides", JsonConvert.SerializeObject(overrides)),
            };
        }

        public void InsertViewElementDB(List<SQLiteParameter> parameters)
        {
            Insert("ViewElement", parameters);
        }

        /// <summary>
        /// Thirteen parameters, one for each Element column. Insert names every column explicitly,
        /// so their order in this list does not matter.
        /// </summary>
        public List<SQLiteParameter> CreateElementDB(string elementId, string name, string typeId, string typeName, string familyId, string categoryValue, string categoryId, string categoryName, string level, string position, string order, string blockMapping, string contentMd5)
        {
            return new List<SQLiteParameter>
            {
                new SQLiteParameter("@ElementId", elementId),
                new SQLiteParameter("@Name", name),
                new SQLiteParameter("@TypeId", typeId),
                new SQLiteParameter("@TypeName", typeName),
                new SQLiteParameter("@FamilyId", familyId),
                new SQLiteParameter("@CategoryValue", categoryValue),
                new SQLiteParameter("@CategoryId", categoryId),
                new SQLiteParameter("@CategoryName", categoryName),
                new SQLiteParameter("@Level", level),
                new SQLiteParameter("@Position", position),
                new SQLiteParameter("@Order", order),
                new SQLiteParameter("@BlockMapping", blockMapping),
                new SQLiteParameter("@ContentMd5", contentMd5),
            };
        }

        public void InsertElementDB(List<SQLiteParameter> parameters)
        {
            Insert("Element", parameters);
        }

        /// <summary>
        /// One row per parameter, so an element's ElementId repeats across rows, each row holding
        /// one parameter as JSON.
        /// </summary>
        public List<SQLiteParameter> CreateElementPropertyDB(string elementId, Property.ParameterEvroTec parameter)
        {
            return new List<SQLiteParameter>
            {
                new SQLiteParameter("@ElementId", elementId),
                new SQLiteParameter("@Parameter", JsonConvert.SerializeObject(parameter)),
            };
        }

        public void InsertElementPropertyDB(List<SQLiteParameter> parameters)
        {
            Insert("ElementProperty", parameters);
        }

        /// <summary>
        /// isMain goes into the INTEGER column IsMain as 1 or 0.
        /// </summary>
        public List<SQLiteParameter> CreateLinkDB(string linkId, string name, bool isMain)
        {
            return new List<SQLiteParameter>
            {
                new SQLiteParameter("@LinkId", linkId),
                new SQLiteParameter("@Name", name),
                new SQLiteParameter("@IsMain", isMain),
            };
        }

        public void InsertLinkDB(List<SQLiteParameter> parameters)
        {
            Insert("Link", parameters);
        }

        /// <summary>
        /// The builder formats the Data Source entry and quotes the path when it contains
        /// characters such as ';' that would otherwise break the connection string.
        /// </summary>
        static string GetConnectionString(string prjName)
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = GetDatabasePath(prjName);
            return builder.ToString();
        }

        /// <summary>
        /// Each parameter "@Name" fills the column Name of the table (quoted, since Order is a
        /// keyword).
        /// </summary>
        void Insert(string table, List<SQLiteParameter> parameters)
        {
            // For example, the Block list (@BlockId, @Content) gives INSERT INTO Block ("BlockId",
            // "Content") VALUES (@BlockId, @Content). The values are bound as parameters, not
            // written into the SQL text. Columns left out of the list are stored as NULL. The list
            // needs at least one parameter, because an empty list produces empty brackets, which
            // SQLite rejects.
            List<string> columns = new List<string>();
            List<string> names = new List<string>();
            foreach (SQLiteParameter parameter in parameters)
            {
                // Substring(1) drops the leading '@', so every parameter name must start with it.
                columns.Add("\"" + parameter.ParameterName.Substring(1) + "\"");
                names.Add(parameter.ParameterName);
            }
            string sql = "INSERT INTO " + table + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", names) + ")";
            using (SQLiteCommand command = new SQLiteCommand(sql, m_connection))
            {
                // Each parameter fills the placeholder with its own name in the VALUES list.
                command.Parameters.AddRange(parameters.ToArray());
                command.ExecuteNonQuery();
            }
        }
    }
}
