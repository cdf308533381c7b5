using UnityEngine; // el motor grafico unity
using UnityEngine.UI;
using System.Collections; // para construir arreglos

public class ChatIdentifier : MonoBehaviour {

	/// <summary>
	/// null unless assigned in the Inspector, so check before use.
	/// </summary>
	[SerializeField]
	public InputField InputField = null;
} // fin de la clase ChatIdentifier
