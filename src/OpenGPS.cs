using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class OpenGPS : MonoBehaviour {

    // Start is called before the first frame update
    private void Start() {

        // Activate first so Social.localUser calls go to the Play Games platform instead of
        // Unity's default.
        PlayGamesPlatform.Activate();

        Social.localUser.Authenticate((bool success) => {
            Debug.Log("Voshel");
            if (success) {
                print("Удачный вход!");
            } else {
                print("Неудачный вход!");
            }
        });

        // Keep this object alive across scene loads
        DontDestroyOnLoad(gameObject);
    }
}
