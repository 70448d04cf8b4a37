using UnityEngine;

/// <summary>
/// The player's shadow: switches its mesh with the player's, so that the two shapes match.
/// </summary>
public class mesh4860 : MonoBehaviour {

	public Mesh BallMesh;
	public Mesh SquareMesh;

	public void Cange () {
		MeshFilter filter = GetComponent<MeshFilter> ();
		if (filter.mesh == BallMesh) {
			filter.mesh = SquareMesh;
		} else {
			filter.mesh = BallMesh;
		}
	}
}
