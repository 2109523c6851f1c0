/*
 * A MonoBehaviour with no members, adding no behaviour wherever it is attached.
 */
using UnityEngine;

public class Scene : MonoBehaviour
{
}
