/*
 * Declares the option enums shared by the mesh-baking code: renderer kind, texture packing method,
 * two output option sets, lightmap UV handling, validation depth, log verbosity and which objects
 * may be combined. It also declares a progress callback type. No enum sets explicit values, so
 * members are numbered from zero in declaration order.
 */
using UnityEngine;
using DigitalOpus.MB.Core;

namespace DigitalOpus.MB.Core
{
    public enum MB_RenderType
    {
        meshRenderer,
        skinnedMeshRenderer
    }

    public enum MB2_PackingAlgorithmEnum
    {
        UnitysPackTextures,
        MeshBakerTexturePacker
    }

    public enum MB_OutputOptions
    {
        bakeIntoPrefab,
        bakeMeshsInPlace,
        bakeTextureAtlasesOnly,
        bakeIntoSceneObject,
    }

    public enum MB2_OutputOptions
    {
        bakeIntoSceneObject,
        bakeMeshAssetsInPlace,
        bakeIntoPrefab
    }

    public enum MB2_LightmapOptions
    {
        preserve_current_lightmapping,
        ignore_UV2,
        copy_UV2_unchanged,
        generate_new_UV2_layout
    }

    public enum MB2_ValidationLevel
    {
        none,
        quick,
        robust
    }

    public enum MB2_LogLevel
    {
        none,
        error,
        warn,
        info,
        debug,
		trace 
    }

    public enum MB_ObjsToCombineTypes
    {
        prefabOnly,
        sceneObjOnly,
        dontCare
    }

    public delegate void ProgressUpdateDelegate(string msg, float progress);
}
