using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class GiftRandomCoinsInStart : MonoBehaviour 
{
	/// <summary>
	/// Captured once, so the day key stays fixed for this object's lifetime.
	/// </summary>
	DateTime dt = DateTime.Now;

	bool isVisualTextRandom = true;

	int money;

	public static bool isGamePlayNow;

	int randomCoinsToGet;    //Случайная награда из выбранного диапазона (по ДНЯМ)

	/// <summary>
	/// Both arrays need at least 9 entries, as indices 0 to 8 are read.
	/// </summary>
	public int[] masMinValueToGet;

	public int[] masMaxValueToGet;

	Text textGiftCoins;

	RectTransform rectPanel;

	float targetPos;
	
	void Start () 
	{
		//вытягиваем количество денег из памяти
		money = PlayerPrefs.GetInt ("money");

		textGiftCoins = GameObject.Find ("TextGiftCoins").GetComponent<Text> ();

		//рандомное текуст
		textGiftCoins.fontSize = Screen.width / 11;


		rectPanel = GameObject.Find ("GiftCoins").GetComponent<RectTransform> ();

		targetPos = 800;

		//слушатель на кнопку Получить монетки
		GameObject.Find ("ButtonGiftCoinsGet").GetComponent<Button> ().onClick.AddListener (() => 
		                                                                                     {
			// Static, so it survives scene loads and later Starts skip the panel.
			isGamePlayNow = true; 

			GetCoins ();
		});

		if (!isGamePlayNow) {

			//запуск эффекта попадания панели
			StartCoroutine (Laucher ());
			
			//остановка эффекта рандомного списка
			StartCoroutine (StopRandom ());
		}
	}


	void Update () 
	{
		// выдвигаем/прячем панель
		rectPanel.anchoredPosition = Vector2.Lerp (rectPanel.anchoredPosition, new Vector2 (0, targetPos), Time.deltaTime * 3f);

		// Integer Random.Range excludes the max, so this shows 10 to 98.
		if (isVisualTextRandom) {
			//создание рандомного текста
			textGiftCoins.text = UnityEngine.Random.Range(10, 99).ToString();
		}
	}

	IEnumerator Laucher()
	{  
		// The reward is drawn at 2 s, before StopRandom displays it at 3.5 s.
		yield return new WaitForSeconds (2f);

		targetPos = 0;


		//в зависимости от числа дня, получаем количество монет выше или ниже
		switch (PlayerPrefs.GetInt (dt.DayOfYear.ToString ())) {
		// The key's value counts earlier launches on this day of year: 0 on the first, and from 8
		// on the last entry is reused.
		case 0:	//1 день
			//рандомная величина количества монет в этот день
			randomCoinsToGet = UnityEngine.Random.Range(masMinValueToGet[0], masMaxValueToGet[0]);
			break;
			
		case 1: //2 день
			//рандомная величина количества монет в этот день
			randomCoinsToGet = UnityEngine.Random.Range(masMinValueToGet[1], masMaxValueToGet[1]);
			break;
			
		case 2: //3 день
			//рандомная величина количества монет в этот день
			randomCoinsToGet = UnityEngine.Random.Range(masMinValueToGet[2], masMaxValueToGet[2]);
			break;
			
		case 3: //4 день
			//рандомная величина количества монет в этот день
			randomCoinsToGet = UnityEngine.Random.Range(masMinValueToGet[3], masMaxValueToGet[3]);
			break;
			
		case 4: //5 день
			//рандомная величина количества монет в этот день
			randomCoinsToGet = UnityEngine.Random.Range(masMinValueToGet[4], masMaxValueToGet[4]);
			break;
			
		case 5: //6 день
			//рандомная величина количества монет в этот день
			randomCoinsToGet = UnityEngine.Random.Range(masMinValueToGet[5], masMaxValueToGet[5]);
			break;
			
		case 6: //7 день
			//рандомная величина количества монет в этот день
			randomCoinsToGet = UnityEngine.Random.Range(masMinValueToGet[6], masMaxValueToGet[6]);
			break;
			
		case 7: //8 день
			//рандомная величина количества монет в этот день
			randomCoinsToGet = UnityEngine.Random.Range(masMinValueToGet[7], masMaxValueToGet[7]);
			break;
			
		case 8: //9 день
			//рандомная величина количества монет в этот день
			randomCoinsToGet = UnityEngine.Random.Range(masMinValueToGet[8], masMaxValueToGet[8]);
			break;
			
		default: //после 9 дня 
			//величина равна последнему элементу массива
			randomCoinsToGet = UnityEngine.Random.Range(masMinValueToGet[8], masMaxValueToGet[8]);
			break;
			
		}

		//добавляем в память 1 к счетчику
		PlayerPrefs.SetInt(dt.DayOfYear.ToString(), PlayerPrefs.GetInt(dt.DayOfYear.ToString())+1);
		yield return null;
	}

	IEnumerator StopRandom()
	{
		yield return new WaitForSeconds (3.5f);

		isVisualTextRandom = false;

		yield return new WaitForEndOfFrame ();

		//установка реальной награды в кол-во монет
		textGiftCoins.text = randomCoinsToGet.ToString ();
		yield return null;
	}

	//получить награду - кнопка
	void GetCoins()
	{
		// 800 is the hidden position; 0 slides the panel in.
		targetPos = 800;

		// Pressing before Laucher has drawn adds 0, since randomCoinsToGet is still 0.
		money += randomCoinsToGet;

		// Taken: another tap adds nothing.
		randomCoinsToGet = 0;

		//засунуть в память количество монет
		PlayerPrefs.SetInt ("money", money);

		//сохранение монет в память
		PlayerPrefs.Save ();
	}
}
