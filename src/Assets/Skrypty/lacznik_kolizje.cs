/*
 * Each trigger entry sends "najechanie" to the object it touched.
 */
using UnityEngine;

public class lacznik_kolizje : MonoBehaviour {
    void OnTriggerEnter(Collider kolizja) {
		kolizja.transform.SendMessage("najechanie");
    }
}
