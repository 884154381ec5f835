/*
 * Generic serializable response wrapper with a code, a success flag, a message and a typed data
 * payload.
 */
using System;

[Serializable]
public class Result<T>
{
	public int code;
	public bool success;
	public string msg;
	public T data;
}
