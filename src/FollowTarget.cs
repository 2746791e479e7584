/*
 * Each physics step, moves this object's x and y toward the target's position while keeping its
 * own z.
 */
using UnityEngine;

public class FollowTarget : MonoBehaviour
{
    public GameObject target;

    // Start is called before the first frame update
    void Start()
    {

    }

    void FixedUpdate()
    {
        Vector3 temp = target.transform.position;
        temp.z = this.transform.position.z;
        // The factor 5 * fixedDeltaTime is 0.1 at a 0.02 s step, so each step closes a tenth of
        // the remaining gap.
        temp.x = Mathf.Lerp(this.transform.position.x, temp.x, 5f * Time.fixedDeltaTime);
        temp.y = Mathf.Lerp(this.transform.position.y, temp.y, 5f * Time.fixedDeltaTime);
        this.transform.position = temp;
    }

}
