using UnityEngine;

/// <summary>
/// Wraps the AdMob plugin. Other scripts find it on the _Options object.
/// </summary>
public class AdManager : MonoBehaviour {
	//Incluindo script para trabalhar com o Admob.
	public	string bannerId;	//Id do banner do app.
	public	string videoId;		//Id do video do app.

	void Start () {
		// AdMob must be started before any load or show call.
		admob.Admob.Instance().initAdmob(bannerId,videoId); //Inicia o Admob.
		// Passing false requests live ads rather than test ads.
		admob.Admob.Instance().setTesting(false);					//Serve para requisitar os anuncios com modelo de teste. (False para real).
		// The interstitial is loaded once here, and ShowVideo shows the loaded one.
		admob.Admob.Instance().loadInterstitial();					// Carrega o anuncio do Video.
	}
	
	public void ShowBanner1(){
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,admob.AdPosition.BOTTOM_LEFT,0);// Aciona o Banner inferior esquerdo.
	}
	/// <summary>
	/// This does nothing, so position 2 shows no banner.
	/// </summary>
	public void ShowBanner2(){

	}
	public void ShowBanner3(){
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,admob.AdPosition.BOTTOM_RIGHT,0);// Aciona o Banner inferior direito.
	}
	public void ShowBanner4(){
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,admob.AdPosition.TOP_RIGHT,0);// Aciona o Banner superior direito.
	}
	public void ShowBanner5(){
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,admob.AdPosition.TOP_CENTER,0);// Aciona o Banner superior centro.
	}
	public void ShowBanner6(){
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,admob.AdPosition.TOP_LEFT,0);// Aciona o Banner superior esquerdo.
	}
	
	public void HideBanner(){
		admob.Admob.Instance().removeBanner();// Deleta o Banner da tela.
	}
	
	public void ShowVideo(){
		admob.Admob.Instance().showInterstitial();// Aciona o video.
	}
	
}
