/*
 * Plain classes with public fields that Newtonsoft.Json serializes field by field, so each field
 * name, spelling included, becomes a JSON key. SQLHelper stores mat, CameraJson,
 * ElementOverrideJson and ParameterEvroTec as column text, and Utilitys writes BatchJson and the
 * two project description classes into projectDiscription files. Constructors set only a few
 * fields; unset strings, arrays and lists appear as null and unset numbers as 0 unless the caller
 * fills them.
 */
using System.Collections.Generic;

// The JSON shapes the export writes into the database and the package's files.
namespace Batch
{
    /// <summary>
    /// One batch: a name and its category list. BatchJson holds all of them, and Utilitys.SaveBatch
    /// writes it to batch.json.
    /// </summary>
    public class BatchItem
    {
        public string name;
        public List<string> cats;
    }

    public class BatchJson
    {
        public List<BatchItem> batch;
    }
}

namespace MaterialHelper
{
    /// <summary>
    /// Has no fields, so each texture in Textures serializes as {}.
    /// </summary>
    public class TextureJson
    {
    }

    /// <summary>
    /// Serialized whole into the Material column by SQLHelper.CreateMaterialDB. Renaming a field,
    /// even ApperanceColor or RPCCastShadowds, changes the stored key.
    /// </summary>
    public class mat
    {
        public string ID;
        public string Color;
        public string ApperanceColor;
        public bool CommonTintToggle;
        public string CommonTintColor;
        public double Transparency;
        public string MaterialCategory;
        public bool UseRenderAppearanceForShading;
        public string TextureImage;
        public string TextureFullPath;
        public double UOffset;
        public double VOffset;
        public double UScale;
        public double VScale;
        public double UVScale;
        public double WAngle;
        public bool IsMetal;
        public int Shininess;
        public string TextureType;
        public bool IsRPC;
        public string RPCCategory;
        public string RPCLocalizedUID;
        public double RPCHeight;
        public bool RPCCastReflections;
        public bool RPCCastShadowds;
        public List<TextureJson> Textures;
    }
}

namespace ViewHelper
{
    /// <summary>
    /// Stored as JSON text in the View table's Camera column by SQLHelper.CreateViewDB.
    /// </summary>
    public class CameraJson
    {
        public double[] EyePosition;
        public string DisplayStyle;
        public bool IsPerspective;
        public double FarDistance;
        public double NearDistance;
        public double TargetDistance;
        public double RightOffset;
        public double UpOffset;
        public double VerticalExtent;
        public double[] ViewDirection;
        public double[] ViewUpDirection;
        public double[] ViewRightDirection;
        public double ViewScale;
        public bool CropBoxActive;
        public bool CropBoxVisible;
        public double[] CropBoxMin;
        public double[] CropBoxMax;
        public bool SectionActive;
        public double[] SectionBoxMin;
        public double[] SectionBoxMax;
        public double[] SectionBoxOrg;
        public double[] SectionBoxXDirection;
        public double[] SectionBoxYDirection;
        public double[] SectionBoxZDirection;

        /// <summary>
        /// Sets only EyePosition, to the same array the caller passes; the other arrays stay null
        /// and serialize as null until assigned.
        /// </summary>
        public CameraJson(double[] eye)
        {
            EyePosition = eye;
        }
    }

    /// <summary>
    /// Has no fields, so an instance serializes as {}.
    /// </summary>
    public class ElementOverrideJson
    {
    }
}

namespace BlockHelper
{
    /// <summary>
    /// One placement of a block: its material and its transform (a 4x4 matrix as text).
    /// </summary>
    public class BlockMappingItem
    {
        public string BlockId;
        public string MaterialId;
        public string Transform;
        public bool ContainsDrawing;

        public BlockMappingItem(string blockId, string materialId, string transform, bool containsDrawing)
        {
            BlockId = blockId;
            MaterialId = materialId;
            Transform = transform;
            ContainsDrawing = containsDrawing;
        }
    }

    public class BlockMapping
    {
        /// <summary>
        /// Holds the caller's list itself, not a copy, so later changes to that list appear in what
        /// is serialized.
        /// </summary>
        public List<BlockMappingItem> Mappings;

        public BlockMapping(List<BlockMappingItem> mappings)
        {
            Mappings = mappings;
        }
    }
}

namespace Property
{
    /// <summary>
    /// Serialized into ElementProperty.Parameter. Every value here is a string, numeric ones
    /// included.
    /// </summary>
    public class ParameterEvroTec
    {
        public string ParameterName;
        public string ParaGuid;
        public string ParaDisplayUnitType;
        public string ParaStorageType;
        public string ParaUnitType;
        public string BuiltInGroup;
        public string ParaValue;
        public string TrueValue;
    }
}

namespace ProjectDescriptionHelper
{
    /// <summary>
    /// Written to projectDescription.json by Utilitys.SaveProjectDescriptionJson. The constructor
    /// sets only Id and Source; Links, modelNames and PrjInfo stay null until the caller assigns
    /// them.
    /// </summary>
    public class ProjectDescriptionJson
    {
        public string Id;
        public string Source;
        public int ElementCnt;
        public bool IsExportSpace;
        public bool IsExport2D;
        public string mainViewName;
        public double[] ExportBasePoint;
        public List<string> modelNames;
        public Dictionary<string, string> PrjInfo;
        public string Version;
        public List<LevelHelper.LinkInfo> Links;

        public ProjectDescriptionJson(string id, string source)
        {
            Id = id;
            Source = source;
        }
    }

    /// <summary>
    /// Utilitys.SaveProjectDescription writes it to projectDescription.txt, but the file's content
    /// is JSON.
    /// </summary>
    public class ProjectDescriptionTxt
    {
        public string Name;
        public string Software;
        public string Type;

        public ProjectDescriptionTxt(string name, string software, string type)
        {
            Name = name;
            Software = software;
            Type = type;
        }
    }
}

namespace LevelHelper
{
    public class boundingBoxJson
    {
        public double[] Min;
        public double[] Max;

        public boundingBoxJson(double[] min, double[] max)
        {
            Min = min;
            Max = max;
        }
    }

    public class LevelInfo
    {
        public string Id;
        public string Name;
        public boundingBoxJson BoundingBox;

        public LevelInfo(string id, string name, boundingBoxJson boundingBox)
        {
            Id = id;
            Name = name;
            BoundingBox = boundingBox;
        }
    }

    /// <summary>
    /// A linked file: its range, its link id and its levels.
    /// </summary>
    public class LinkInfo : LevelInfo
    {
        public string LinkId;
        /// <summary>
        /// Null until assigned. A LinkInfo serializes with LevelInfo's Id, Name and BoundingBox as
        /// well as LinkId and Levels.
        /// </summary>
        public List<LevelInfo> Levels;

        public LinkInfo(string id, string name, boundingBoxJson boundingBox, string linkId) : base(id, name, boundingBox)
        {
            LinkId = linkId;
        }
    }
}

namespace TreeHelper
{
    /// <summary>
    /// A node of the model tree: the file, its models, categories, types and elements. Id is the
    /// category's or type's id, or the element's Element table id.
    /// </summary>
    public class ProjectTreeJson
    {
        public string Name;
        public string Id;
        /// <summary>
        /// Starts as an empty list, so nodes can be added straight away, as SaveFile2TreeView does,
        /// and a leaf serializes with [] rather than null.
        /// </summary>
        public List<ProjectTreeJson> children = new List<ProjectTreeJson>();
    }
}
