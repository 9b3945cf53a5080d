/*
 * Callback types for a data response, which also receives a return callback, and for an HTTP
 * error.
 */
using UnityEngine;

public delegate void m_ResponseCB(string data, m_ReturnCB rtcb);
public delegate void m_HttpErrorCB();
