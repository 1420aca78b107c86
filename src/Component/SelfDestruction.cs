using UnityEngine;

namespace Mystic.Component
{
    /// <summary>
    /// Destroys its object once delayTime seconds have run out. delayTime counts down each frame,
    /// so setting it again restarts the wait.
    /// </summary>
    public class SelfDestruction : MonoBehaviour
    {
        public float delayTime = 3.0f;

        void Update()
        {
            delayTime -= Time.deltaTime;
            if (delayTime <= 0)
            {
                Destroy(gameObject);
            }
        }
    }
}
