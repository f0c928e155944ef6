using System.IO;
using System.IO.Compression;
using System.Text;
using Newtonsoft.Json;

namespace UtilityHelper
{
    /// <summary>
    /// The project folder, WorkFolder/project name/, holds the database and the folders
    /// ExportMeshUtil.SaveToCTM makes: model/, projectDiscription/ (the description, batch and
    /// thumbnail files), textures/ and view/ (the view tree). ToPBC packs it into the .pbc file.
    /// </summary>
    public static class Utilitys
    {
        public static string WorkFolder = Path.Combine(Path.GetTempPath(), "BIMTranslator");

        public static string GetProjectFolder(string prjName)
        {
            return Path.Combine(WorkFolder, prjName);
        }

        /// <summary>
        /// Starts the project folder afresh, so nothing of an earlier export is packed again.
        /// </summary>
        public static void CreateProjectDirectory(string prjName)
        {
            string folder = GetProjectFolder(prjName);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Directory.CreateDirectory(Path.Combine(folder, "model"));
            Directory.CreateDirectory(Path.Combine(folder, "projectDiscription"));
            CreateTexture(prjName);
            CreateModelStructure(prjName);
        }

        /// <summary>
        /// The path is the package's folder and name without extension ("out\School" gives
        /// out\School.pbc, which replaces an earlier one); the name is the project's.
        /// </summary>
        public static void ToPBC(string strPBCPath)
        {
            string pbcFile = strPBCPath + ".pbc";
            if (File.Exists(pbcFile))
                File.Delete(pbcFile);
            ZipFile.CreateFromDirectory(GetProjectFolder(Path.GetFileName(strPBCPath)), pbcFile);
        }

        public static void SaveBatch(string prjName, Batch.BatchJson json)
        {
            File.WriteAllText(Path.Combine(GetProjectFolder(prjName), "projectDiscription", "batch.json"), JsonConvert.SerializeObject(json));
        }

        public static void SaveProjectDescriptionJson(ProjectDescriptionHelper.ProjectDescriptionJson json, string prjName)
        {
            File.WriteAllText(Path.Combine(GetProjectFolder(prjName), "projectDiscription", "projectDescription.json"), JsonConvert.SerializeObject(json));
        }

        public static void SaveProjectDescription(ProjectDescriptionHelper.ProjectDescriptionTxt txt, string prjName)
        {
            File.WriteAllText(Path.Combine(GetProjectFolder(prjName), "projectDiscription", "projectDescription.txt"), JsonConvert.SerializeObject(txt));
        }

        public static void CreateModelStructure(string prjName)
        {
            Directory.CreateDirectory(Path.Combine(GetProjectFolder(prjName), "view"));
        }

        public static void SaveViewTree(string json, string prjName, string viewId)
        {
            File.WriteAllText(Path.Combine(GetProjectFolder(prjName), "view", viewId + ".json"), json);
        }

        public static void CreateTexture(string prjName)
        {
            Directory.CreateDirectory(Path.Combine(GetProjectFolder(prjName), "textures"));
        }

        /// <summary>
        /// The copy takes the name the material's TextureImage gives it.
        /// </summary>
        public static void SaveMaterialTexture(string prjName, string texturePath)
        {
            string fileName = RemoveSpecialCharacter(Path.GetFileName(texturePath));
            File.Copy(texturePath, Path.Combine(GetProjectFolder(prjName), "textures", fileName), true);
        }

        /// <summary>
        /// Keeps letters, digits, '.', '_' and '-'; e.g. "brick wall (2).jpg" gives "brickwall2.jpg".
        /// </summary>
        public static string RemoveSpecialCharacter(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
            {
                if (char.IsLetterOrDigit(c) || c == '.' || c == '_' || c == '-')
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// An image export is reported when the thumbnail the caller names exists.
        /// </summary>
        public static bool HasExportImage()
        {
            return File.Exists(BIMTranslator.SaveToDataBaseUtil.m_thumbnailFilePath);
        }

        /// <summary>
        /// Moves the image into the project as projectDiscription/thumbnail with its own extension.
        /// </summary>
        public static void ImageMove(string sFileName, string prjName)
        {
            File.Move(sFileName, Path.Combine(GetProjectFolder(prjName), "projectDiscription", "thumbnail" + Path.GetExtension(sFileName)));
        }
    }
}
