/*
 * Static helpers for the UI code: creating and parenting GameObjects, searching and clearing
 * hierarchies, measuring camera views, formatting times and checking connectivity. The AddChild
 * variants parent a new or instantiated object, reset its local transform, and give it the
 * parent's layer unless a layer is passed.
 */
using UnityEngine;
using System.Collections;

public class MyTools
{
    public static Object GetResource(string name, System.Type type)
    {
        return Resources.Load(name, type);
    }

    /// <summary>
    /// With a null parent, the object stays at the scene root with its default transform and layer.
    /// </summary>
    public static GameObject AddChild(GameObject aParent, string aName = null)
    {
        GameObject go = new GameObject();
        if (aParent != null)
        {
            Transform t = go.transform;
            t.parent = aParent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = aParent.layer;
        }
        //adding name
        if (aName != null)
            go.name = aName;

        return go;
    }

    /// <summary>
    /// aPrefab must not be null, since Instantiate throws on null; AddChildPrefab instead returns
    /// null when its resource is missing.
    /// </summary>
    public static GameObject AddChild(GameObject aParent, GameObject aPrefab)
    {
        GameObject go = GameObject.Instantiate(aPrefab);
        if (go != null && aParent != null)
        {
            Transform t = go.transform;
            t.parent = aParent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = aParent.layer;
        }
        return go;
    }

    /// <summary>
    /// A missing resource returns null. An aLayer of -1 copies the parent's layer, and
    /// aBaseTransform false keeps the instantiated local transform.
    /// </summary>
    public static GameObject AddChildPrefab(GameObject aParent, string aPrefabName, int aLayer = -1, bool aBaseTransform = true)
    {
        GameObject prefab = Resources.Load(aPrefabName, typeof(GameObject)) as GameObject;
        if (prefab)
        {
            GameObject go = GameObject.Instantiate(prefab);
            if (go != null && aParent != null)
            {
                Transform t = go.transform;
                // SetParent keeps the world position by default; the zeroing below replaces it
                // only when aBaseTransform is true.
                t.SetParent(aParent.transform);
                if (aBaseTransform)
                {
                    t.localPosition = Vector3.zero;
                    t.localRotation = Quaternion.identity;
                    t.localScale = Vector3.one;
                }
                if (aLayer != -1)
                    go.layer = aLayer;
                else
                    go.layer = aParent.layer;
            }
            return go;
        }
        return null;
    }

    public static GameObject AddChildPrefabFromLink(GameObject aParent, GameObject aPrefab, int aLayer = -1, bool aBaseTransform = true)
    {
        if (aPrefab)
        {
            GameObject go = GameObject.Instantiate(aPrefab);
            if (go != null && aParent != null)
            {
                Transform t = go.transform;
                t.parent = aParent.transform;
                if (aBaseTransform)
                {
                    t.localPosition = Vector3.zero;
                    t.localRotation = Quaternion.identity;
                    t.localScale = Vector3.one;
                }
                if (aLayer != -1)
                    go.layer = aLayer;
                else
                    go.layer = aParent.layer;
            }
            return go;
        }
        return null;
    }

    public static GameObject InstantiatePrefab(GameObject aRoot, string aPrefab)
    {
        GameObject prefab = Resources.Load(aPrefab, typeof(GameObject)) as GameObject;
        return AddChild(aRoot, prefab);
    }

    /// <summary>
    /// Depth-first search that checks the object itself before its children and returns the first
    /// name match, or null.
    /// </summary>
    public static GameObject FindObjectReq(GameObject aObject, string aName)
    {
        if (aObject.name == aName)
        {
            return aObject;
        }
        foreach (Transform t in aObject.transform)
        {
            GameObject found = FindObjectReq(t.gameObject, aName);
            if (found != null)
                return found;
        }
        return null;
    }

    public static void DestroyChildren(GameObject aParent)
    {
        int numChildren = aParent.transform.childCount;
        // Walks the children from last to first. Destroy takes effect at the end of the frame, so
        // childCount doesn't shrink during the loop.
        for (int i = numChildren - 1; i >= 0; i--)
        {
            GameObject.Destroy(aParent.transform.GetChild(i).gameObject);
        }
    }

    public static void SetLayerRecursively(GameObject go, int layerNumber)
    {
        if (go == null) return;
        // GetComponentsInChildren with true includes go itself and any inactive descendants.
        foreach (Transform trans in go.GetComponentsInChildren<Transform>(true))
        {
            trans.gameObject.layer = layerNumber;
        }
    }

    public static Vector3 GetCamCenterPos(Camera aCamera, float aZ)
    {
        // World point at the screen centre, at distance aZ in front of the camera.
        Vector3 result = aCamera.ScreenToWorldPoint(new Vector3(aCamera.pixelWidth / 2, aCamera.pixelHeight / 2, aZ));
        return result;
    }
    public static float GetCamScaleForFitY(Camera aCamera, float aZ, float aHeight)
    {
        float result;
        Vector3 v1 = aCamera.ScreenToWorldPoint(new Vector3(aCamera.pixelWidth / 2, aCamera.pixelHeight, aZ));
        Vector3 v2 = aCamera.ScreenToWorldPoint(new Vector3(aCamera.pixelWidth / 2, 0.0f, aZ));
        // World height visible at depth aZ divided by aHeight; for example, with 10 units visible
        // and aHeight 5, the result is 2.
        result = (v1.y - v2.y)/aHeight;
        return result;
    }

	public static bool IsInternetConnection(){
		bool result=false;
		// Reads only the device's reachability state; no request is made.
		if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
			result=true; 
		return result;
	}

	/// <summary>
	/// time counts tenths of a second. For 1234: last digit 4, minutes floor(1234/600) = 2, seconds
	/// floor(123.4 % 60) = 3, giving "02:03.4". The final digit is then wrapped in a size tag, as
	/// in "02:03.&lt;size=23&gt;4&lt;/size&gt;".
	/// </summary>
	public static string FormatTime(float time,int sizeOfMilisec = 23)
	{
		int milliseconds = Mathf.FloorToInt(time) % 10;
		int minutes = Mathf.FloorToInt(time / 600F);
		int seconds = Mathf.FloorToInt(time / 10F % 60F);
		string finalTime;
		if (minutes > 0)
		{
			finalTime = string.Format("{0:00}:{1:00}.{2:0}", minutes, seconds, milliseconds);
		}else
			finalTime = string.Format("{1:00}.{2:0}", minutes, seconds, milliseconds);
		finalTime = finalTime.Insert(finalTime.Length - 1, "<size="+sizeOfMilisec+">") + "</size>";
		return finalTime;
	}

    /// <summary>
    /// Requests a fixed external page and reports false if the request ends with an error, true
    /// otherwise; it must be run with StartCoroutine.
    /// </summary>
    public static IEnumerator CheckInternetConnection(System.Action<bool> action)
    {
        WWW www = new WWW("http://google.com");
        yield return www;
        if (www.error != null)
        {
            action(false);
        }
        else
        {
            action(true);
        }
    }
}
