/*
 * Keeps the last awakened handler in a static instance and sends each event as a custom analytics
 * event holding its label under "label".
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

/// <summary>
/// Sends the game's analytics events.
/// </summary>
public class AnalyticsHandler : MonoBehaviour
{
    public static AnalyticsHandler instance;

    void Awake()
    {
        instance = this;
    }

    public void LogEvent(string category, string label)
    {
        Analytics.CustomEvent(category, new Dictionary<string, object> { { "label", label } });
    }
}
