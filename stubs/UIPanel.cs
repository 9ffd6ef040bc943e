// Stand-in for NGUI's UIPanel, which draws the HUD in the game: only its alpha is called.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public float alpha = 1;
}
