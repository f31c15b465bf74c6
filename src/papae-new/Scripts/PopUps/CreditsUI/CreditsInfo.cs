/*
 * An empty serializable class that holds no fields or data.
 */
using System;

[Serializable]
public class CreditsInfo
{
}
