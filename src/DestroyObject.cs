using UnityEngine;

public class DestroyObject : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Called every frame, but only the first call matters; the object goes half a second after
        // it starts updating.
        Destroy(this.gameObject, 0.5f);
    }
}
