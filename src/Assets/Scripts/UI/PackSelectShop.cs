/*
 * Uses Shop's row building, purchase and skin handling unchanged.
 */
using UnityEngine;
using UnityEngine.UI;


public class PackSelectShop : Shop {

}
