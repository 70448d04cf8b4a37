using UnityEngine;

/// <summary>
/// Empty component with no members in the shown code.
/// </summary>
public class ItemData : MonoBehaviour
{
}
