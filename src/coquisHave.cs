/*
 * Drives the coqui-collection scene. One of five "have" markers is shown to match the current
 * count, the crate and night-time coqui audio react at seven, and one of two talk objects is kept.
 * Start reads the saved total from GameControl to set the first markers and choose the talk
 * object. Update then reads the live count from CoinsAndPearls every frame and repeats the marker
 * selection. At seven it destroys the crate and eases the audio volume during the hours
 * TimeCounter reports as night.
 */
using UnityEngine;

public class coquisHave : MonoBehaviour {

	public GameObject coinsPearls;
	public GameObject haveOne;
	public GameObject haveTwo;
	public GameObject haveThree;
	public GameObject haveFour;
	public GameObject haveFive;
	public GameObject crate;
	public GameObject coquiSounds;
	public GameObject guyTalkBefore;
	public GameObject guyTalkAfter;
	public GameObject timeCount;
	TimeCounter timeCounter;
	private int dayCount;
    private float hourCount;
	private CoinsAndPearls coinsandpearls;
	private int coquis = 0;
	private AudioSource audioSource;
	
	
	// Use this for initialization
	void Start () {
	timeCounter = timeCount.GetComponent<TimeCounter>();
	coinsandpearls = coinsPearls.GetComponent<CoinsAndPearls>();
	audioSource = coquiSounds.GetComponent<AudioSource>();
	coquis = GameControl.control.totalCoquis;
	
	// Counts 2 to 6 map to haveOne through haveFive; for example, 4 shows haveThree. Each of these
	// branches also disables the coqui sound object.
	if(coquis == 2)
	{
	haveOne.SetActive(true);
	haveTwo.SetActive(false);	
	haveThree.SetActive(false);	
	haveFour.SetActive(false);	
	haveFive.SetActive(false);	
	coquiSounds.gameObject.SetActive(false);
	}
	if(coquis == 3)
	{
	haveOne.SetActive(false);
	haveTwo.SetActive(true);	
	haveThree.SetActive(false);	
	haveFour.SetActive(false);	
	haveFive.SetActive(false);	
	coquiSounds.gameObject.SetActive(false);	
	}
	if(coquis == 4)
	{
	haveOne.SetActive(false);
	haveTwo.SetActive(false);	
	haveThree.SetActive(true);	
	haveFour.SetActive(false);	
	haveFive.SetActive(false);	
	coquiSounds.gameObject.SetActive(false);	
	}
	if(coquis == 5)
	{
	haveOne.SetActive(false);
	haveTwo.SetActive(false);	
	haveThree.SetActive(false);	
	haveFour.SetActive(true);	
	haveFive.SetActive(false);	
	coquiSounds.gameObject.SetActive(false);	
	}
	if(coquis == 6)
	{
	haveOne.SetActive(false);
	haveTwo.SetActive(false);	
	haveThree.SetActive(false);	
	haveFour.SetActive(false);	
	haveFive.SetActive(true);	
	coquiSounds.gameObject.SetActive(false);	
	}
	// The talk object is chosen only here, from the saved total. It does not switch during the
	// scene, even if Update later sees the count reach 7.
	if(coquis < 7){
	guyTalkAfter.gameObject.SetActive(false);
	}
	else if (coquis >= 7){
	guyTalkBefore.gameObject.SetActive(false);
	}	
	}
	
	// Update is called once per frame
	void Update () {
  	// Unlike Start, the count now comes from CoinsAndPearls, so the markers follow pickups made in
  	// this scene.
  	coquis = coinsandpearls.coquis;
	if(coquis <= 1){
	coquiSounds.gameObject.SetActive(false);
	}
	
	if(coquis == 2)
	{
	haveOne.SetActive(true);
	haveTwo.SetActive(false);	
	haveThree.SetActive(false);	
	haveFour.SetActive(false);	
	haveFive.SetActive(false);	
	coquiSounds.gameObject.SetActive(false);
	}
	if(coquis == 3)
	{
	haveOne.SetActive(false);
	haveTwo.SetActive(true);	
	haveThree.SetActive(false);	
	haveFour.SetActive(false);	
	haveFive.SetActive(false);	
	coquiSounds.gameObject.SetActive(false);	
	}
	if(coquis == 4)
	{
	haveOne.SetActive(false);
	haveTwo.SetActive(false);	
	haveThree.SetActive(true);	
	haveFour.SetActive(false);	
	haveFive.SetActive(false);	
	coquiSounds.gameObject.SetActive(false);	
	}
	if(coquis == 5)
	{
	haveOne.SetActive(false);
	haveTwo.SetActive(false);	
	haveThree.SetActive(false);	
	haveFour.SetActive(true);	
	haveFive.SetActive(false);	
	coquiSounds.gameObject.SetActive(false);	
	}
	if(coquis == 6)
	{
	haveOne.SetActive(false);
	haveTwo.SetActive(false);	
	haveThree.SetActive(false);	
	haveFour.SetActive(false);	
	haveFive.SetActive(true);	
	coquiSounds.gameObject.SetActive(false);	
	
	}
	if(coquis == 7)
	{
	// This runs every frame while the count is 7. An hourCount above 17.5 or below 7 counts as
	// night for the volume easing.
	DestroyObject( crate );
	hourCount = timeCounter.hourCount;
	if (hourCount > 17.5f || hourCount < 7f){
			// Below 0.5 the volume rises by 0.01 a frame; from 0.5 it falls back, so it holds
			// near 0.5.
			if(audioSource.volume < 0.5){
			audioSource.volume = audioSource.volume + 0.01f;
			}
			 else if(audioSource.volume > 0.0f){
			 audioSource.volume = audioSource.volume - 0.01f;
			 }
			}
	}
		
		
		
		}
	}
