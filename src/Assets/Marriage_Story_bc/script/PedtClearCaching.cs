/*
 * Empty component with only an explicit public parameterless constructor and no behavior.
 */
using UnityEngine;

public class PedtClearCaching : MonoBehaviour {

	public PedtClearCaching(){}
}
