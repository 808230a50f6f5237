using UnityEngine;

/// <summary>
/// One topic of the strategy help: a click shows its content.
/// </summary>
public class StrategyItem : StrategyItemScript
{
    public UILabel labelTitle;
    string content;

    public void Init(string title, string content)
    {
        labelTitle.text = title;
        this.content = content;
    }

    void OnClick()
    {
        StrategyHelpViewScript.Instance.ShowContent(content);
    }
}
