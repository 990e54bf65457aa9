/*
 * Stores Inspector settings for combining meshes: the source objects, the result object, a mesh
 * name and three option flags, with no logic.
 */
using UnityEngine;

 [System.Serializable]
 [AddComponentMenu("Simple Mesh Combine")]
 public class SimpleMeshCombine : MonoBehaviour
 {
 	
	public GameObject [] combinedGameOjects;
	
	public GameObject combined;
    public string meshName = "Combined_Meshes";
    public bool _advanced = false;
	public bool _savedPrefab = false;
	public bool _generateLightmapUV = false;
	
public virtual void Main (){}
 }
