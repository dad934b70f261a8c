// Stand-in for a minimap marker: there is no minimap here, so it only records that its marker was
// removed.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
	internal bool removed;

	public void Destroynow () { removed = true; }
}
