/*
 * Carries any rigidbody that rests on this floor along the floor's forward direction at
 * m_moveSpeed units per second.
 */
using UnityEngine;

public class Move : MonoBehaviour {

    // 動床の移動速度
    [SerializeField]
    private float m_moveSpeed = 1.0f;
		//床に乗った時実行
    void OnCollisionStay(Collision other)
    {
        Rigidbody rigidbody = other.gameObject.GetComponent<Rigidbody>();

        // Rigidbodyの座標を移動先に
        if (rigidbody != null)
        {
            Vector3 moveOffset = transform.forward * m_moveSpeed * Time.deltaTime;
            // Inside this physics callback Time.deltaTime gives the fixed step, so the offset is
            // added once per physics step to the body's current position.
            rigidbody.MovePosition(other.transform.position + moveOffset);
        }
    }
	void Start () {
	
	}
	

	void Update () {
	
	}
}
