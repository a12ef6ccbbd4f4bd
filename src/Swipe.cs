/*
 * Builds a horizontal page carousel under this RectTransform and snaps it to the nearest page.
 * Start lays the pages out left to right and records, for each one, the content position that
 * centres it. FixedUpdate scales each page by its distance and, when no drag is active and the
 * scroll is slow, eases the content to the nearest page. Scrolling sets whether a drag is active.
 */
using UnityEngine;
using UnityEngine.UI;

public class Swipe : MonoBehaviour
{
	[Header("Controllers")]
	[Range(1, 50)]
	public int panCount;
	[Range(0, 1000)]
	public int panOffset;
	[Range(0, 20)]
	public float snapSpeed;
	[Range(0, 400)]
	public float scaleOffset;
	[Header("Other Objects")]
	public GameObject[] panPrefab;
	public ScrollRect scrollRect;

	GameObject[] instPans;
	Vector2[] pansPos;
	Vector2[] pansScale;

	RectTransform contentRect;
	Vector2 contentVector;
	int selectedPanID;
	bool inScrolling;

	void Start()
	{
        pansScale = new Vector2[panCount];
        contentRect = GetComponent<RectTransform>();
		instPans = new GameObject[panCount];
		pansPos = new Vector2[panCount];
		for (int i = 0; i < panCount; i++)
		{
			instPans[i] = Instantiate(panPrefab[i], transform, false);
			if (i == 0)
				continue;
			// Each page sits at the previous page's x plus this page's prefab width plus
			// panOffset. Widths of 400 and a panOffset of 100 put page 1 at 500 and page 2 at
			// 1000. pansPos[0] is never set, so it stays zero.
			instPans[i].transform.localPosition = new Vector2(instPans[i - 1].transform.localPosition.x + panPrefab[i].GetComponent<RectTransform>().sizeDelta.x + panOffset, instPans[i].transform.localPosition.y);
			pansPos[i] = -instPans[i].transform.localPosition;
		}

	}
	void FixedUpdate()
	{
		if ((contentRect.anchoredPosition.x >= pansPos[0].x && !inScrolling) || (contentRect.anchoredPosition.x <= pansPos[pansPos.Length - 1].x && !inScrolling))
			scrollRect.inertia = false;
		float nearestPos = float.MaxValue;
		for (int i = 0; i < panCount; i++)
		{
			float distance = Mathf.Abs(contentRect.anchoredPosition.x - pansPos[i].x);
			if (distance < nearestPos)
			{
				nearestPos = distance;
				selectedPanID = i;
			}
			// The nearer the page, the larger it is: full size in front, half size far off. Both axes ease
			// towards that scale.
			float scale = Mathf.Clamp(1 / (distance / panOffset) * scaleOffset, 0.5f, 1f);
			pansScale[i].x = Mathf.SmoothStep(instPans[i].transform.localScale.x, scale, 6f * Time.fixedDeltaTime);
			pansScale[i].y = Mathf.SmoothStep(instPans[i].transform.localScale.y, scale, 6f * Time.fixedDeltaTime);
			instPans[i].transform.localScale = pansScale[i];
		}
		float scrollVelocity = Mathf.Abs(scrollRect.velocity.x);
		// Below 120 units per second the scroll counts as settled, so inertia is turned off and
		// the snap below takes over.
		if (scrollVelocity < 120 && !inScrolling)
			scrollRect.inertia = false;
		if (inScrolling || scrollVelocity > 120)
			return;
		contentVector.x = Mathf.SmoothStep(contentRect.anchoredPosition.x, pansPos[selectedPanID].x, snapSpeed * Time.fixedDeltaTime);
		contentRect.anchoredPosition = contentVector;
	}
	public void Scrolling(bool scroll)
	{
		inScrolling = scroll;
		if (scroll)
			scrollRect.inertia = true;
	}
}
