/*
 * Callback types for an integer result and for a return with no parameters.
 */
using UnityEngine;

public delegate void m_ResultCB(int nResult);
public delegate void m_ReturnCB();
