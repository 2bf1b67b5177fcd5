/*
 * Sets this object's local y from how far a given z lies beyond its own local z plus its parent's
 * local z. It does this only while a camera sees the object, as tracked by OnBecameVisible and
 * OnBecameInvisible.
 */
using System;

[Serializable]
public class UpDown : UnityEngine.MonoBehaviour
{
	public bool doubleParented;

	private bool IsFirst = true;

	private float deltaZ;

	private UnityEngine.Transform myTransform;

	private UnityEngine.Transform myParentTransform;

	private bool visible;

	private float SupposedY;

	public virtual void Awake()
	{
		if (IsFirst)
		{
			myTransform = base.transform;
			myParentTransform = base.transform.parent;
			IsFirst = false;
		}
	}

	public virtual void ReScale(float z)
	{
		if (visible)
		{
			deltaZ = z - (myTransform.localPosition.z + myParentTransform.localPosition.z);
			// The formula is y = 0.1 × deltaZ + 1, with a floor of 0.1. For example, deltaZ 5
			// gives 1.5, and deltaZ -12 gives -0.2, which is clamped to 0.1.
			SupposedY = 0.1f * deltaZ + 1f;
			if (!(SupposedY >= 0.1f))
			{
				SupposedY = 0.1f;
			}
			UnityEngine.Vector3 localPosition = myTransform.localPosition;
			localPosition.y = SupposedY;
			myTransform.localPosition = localPosition;
		}
	}

	public virtual void OnBecameVisible()
	{
		visible = true;
	}

	public virtual void OnBecameInvisible()
	{
		visible = false;
	}
}
