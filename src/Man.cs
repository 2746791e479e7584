using UnityEngine;

/// <summary>
/// The battle's fighter. The battle is not part of this code; MessageImp.DIE_MAN carries this type.
/// </summary>
public class Man : MonoBehaviour
{
}
