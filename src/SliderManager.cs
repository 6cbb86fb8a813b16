using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Keeps music, sound and ball-speed sliders in sync with saved settings.
/// </summary>
public class SliderManager : MonoBehaviour
{
    public Slider MusicSlider;//Music Slider Main
    public Slider MusicSliderShadow;//Music Slider Shadow
    public Slider SoundSlider;//Sound Slider Main
    public Slider SoundSliderShadow;//Sound Slider Shadow
    public Slider BallSpeed;//Ball Speed Slider
    // Start is called before the first frame update
    void Start()
    {
        // A "Test" flag set to 1 marks a slider that has left 0.5; until then the stored value is
        // forced to 0.5.
        if (MusicSlider.value > 0.5f || MusicSlider.value < 0.5f){PlayerPrefs.SetInt("MusicTest", 1);}//Check Whether Music Slider Value Is Not Equal To 0.5f
        // A missing key reads as 0, so on first run the saved value defaults to 0.5.
        if (PlayerPrefs.GetInt("MusicTest") == 0){PlayerPrefs.SetFloat("GameMusic", 0.5f);}//Check Whether Music Slider Value Is 0.5f
        // The slider takes the saved value, which overrides its value from the scene.
        MusicSlider.value = PlayerPrefs.GetFloat("GameMusic");//Set Game Music
        if (SoundSlider.value > 0.5f || SoundSlider.value < 0.5f) { PlayerPrefs.SetInt("SoundTest", 1); }//Check Whether Sound Slider Value Is Not Equal To 0.5f
        if (PlayerPrefs.GetInt("SoundTest") == 0) { PlayerPrefs.SetFloat("GameSound", 0.5f); }//Check Whether Sound Slider Value Is 0.5f
        SoundSlider.value = PlayerPrefs.GetFloat("GameSound");//Set Game Sound
        if (BallSpeed.value > 0.5f || BallSpeed.value < 0.5f){PlayerPrefs.SetInt("BallSpeedTest", 1);}//Check Whether Ball SPeed Slider Value Is Not Equal To 0.5f
        if (PlayerPrefs.GetInt("BallSpeedTest") == 0){PlayerPrefs.SetFloat("BallSpeed", 0.5f);}//Check Whether Ball SPeed Slider Value Is 0.5f
        BallSpeed.value = PlayerPrefs.GetFloat("BallSpeed");//Set Ball Speed
    }

    // Update is called once per frame
    void Update()
    {
        // Shadow sliders copy the main ones every frame; ball speed has no shadow.
        MusicSliderShadow.value = MusicSlider.value;//Set Music Slider Shadow Value
        SoundSliderShadow.value = SoundSlider.value;//Set Sound Slider Shadow Value
        // All three values are written every frame, so a change is saved without a save button.
        PlayerPrefs.SetFloat("GameMusic", MusicSlider.value);//Save Game Music Value
        PlayerPrefs.SetFloat("GameSound", SoundSlider.value);//Save Game Sound Value
        PlayerPrefs.SetFloat("BallSpeed", BallSpeed.value);//Save Ball Speed Value
    }
    private void LateUpdate()
    {
        // Runs after Update, so until a slider leaves 0.5 the value saved this frame is
        // overwritten with 0.5.
        if (MusicSlider.value > 0.5f || MusicSlider.value < 0.5f) { PlayerPrefs.SetInt("MusicTest", 1); }//Check Whether Music Slider Value Is Not Equal To 0.5f
        if (PlayerPrefs.GetInt("MusicTest") == 0) { PlayerPrefs.SetFloat("GameMusic", 0.5f); }//Check Whether Music Slider Value Is 0.5f
        if (SoundSlider.value > 0.5f || SoundSlider.value < 0.5f) { PlayerPrefs.SetInt("SoundTest", 1); }//Check Whether Sound Slider Value Is Not Equal To 0.5f
        if (PlayerPrefs.GetInt("SoundTest") == 0) { PlayerPrefs.SetFloat("GameSound", 0.5f); }//Check Whether Sound Slider Value Is 0.5f
        if (BallSpeed.value > 0.5f || BallSpeed.value < 0.5f) { PlayerPrefs.SetInt("BallSpeedTest", 1); }//Check Whether Ball SPeed Slider Value Is Not Equal To 0.5f
        if (PlayerPrefs.GetInt("BallSpeedTest") == 0) { PlayerPrefs.SetFloat("BallSpeed", 0.5f); }//Check Whether Ball SPeed Slider Value Is 0.5f
    }
}
