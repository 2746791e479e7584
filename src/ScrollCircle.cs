/*
 * Limits a ScrollRect's content to a circle. After each drag, the content's anchored position is
 * pulled back onto a radius equal to half the RectTransform's width.
 */
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class ScrollCircle : ScrollRect
{
    /// <summary>
    /// 最大的限制的半径
    /// </summary>
    protected float mRadius;

    protected override void Start()
    {
        base.Start();
        //获得虚拟原型,ro是2d距离,sizeDelta获得2d宽高
        mRadius = (transform as UnityEngine.RectTransform).sizeDelta.x * 0.5f;
    }

    public override void OnDrag(PointerEventData eventData)
    {
        base.OnDrag(eventData);
        UnityEngine.Vector2 contentPostion = this.content.anchoredPosition;
        // Radius 50 with content at (60, 80), magnitude 100, clamps to (30, 40).
        if (contentPostion.magnitude > mRadius)
        {
            contentPostion = contentPostion.normalized * mRadius;
            SetContentAnchoredPosition(contentPostion);
        }
    }

}
