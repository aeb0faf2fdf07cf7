using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Windows.Forms;

public sealed class Settings
{
	private decimal weight;
	private decimal quantity;
	private string code = string.Empty;
	private string title = string.Empty;
	private DateTime date = DateTime.MinValue;
	private string subtitle = string.Empty;
	private string author = string.Empty;
	private string summary = string.Empty;
	private string category = string.Empty;
	private string tag = string.Empty;
	private string source = string.Empty;
	private string notes = string.Empty;
	private string label = string.Empty;
	private string region = string.Empty;
	private string owner = string.Empty;
	private DateTime published = DateTime.MinValue;
	private DateTime expires = DateTime.MinValue;

	public string GetTitle()
	{
		return this.title;
	}

	public void SetTitle(string value)
	{
		this.title = value;
	}

	public DateTime GetDate()
	{
		return this.date;
	}

	public void SetDate(DateTime value)
	{
		this.date = value;
	}

	public string GetSubtitle()
	{
		return this.subtitle;
	}

	public void SetSubtitle(string value)
	{
		this.subtitle = value;
	}

	public string GetAuthor()
	{
		return this.author;
	}

	public void SetAuthor(string value)
	{
		this.author = value;
	}

	public string GetSummary()
	{
		return this.summary;
	}

	public void SetSummary(string value)
	{
		this.summary = value;
	}

	public string GetCategory()
	{
		return this.category;
	}

	public void SetCategory(string value)
	{
		this.category = value;
	}

	public string GetTag()
	{
		return this.tag;
	}

	public void SetTag(string value)
	{
		this.tag = value;
	}

	public string GetSource()
	{
		return this.source;
	}

	public void SetSource(string value)
	{
		this.source = value;
	}

	public string GetNotes()
	{
		return this.notes;
	}

	public void SetNotes(string value)
	{
		this.notes = value;
	}

	public decimal GetWeight()
	{
		return this.weight;
	}

	public void SetWeight(decimal value)
	{
		this.weight = value;
	}

	public decimal GetQuantity()
	{
		return this.quantity;
	}

	public void SetQuantity(decimal value)
	{
		this.quantity = value;
	}

	public string GetCode()
	{
		return this.code;
	}

	public void SetCode(string value)
	{
		this.code = value;
	}

	public string GetLabel()
	{
		return this.label;
	}

	public void SetLabel(string value)
	{
		this.label = value;
	}

	public string GetRegion()
	{
		return this.region;
	}

	public void SetRegion(string value)
	{
		this.region = value;
	}

	public string GetOwner()
	{
		return this.owner;
	}

	public void SetOwner(string value)
	{
		this.owner = value;
	}

	public DateTime GetPublished()
	{
		return this.published;
	}

	public void SetPublished(DateTime value)
	{
		this.published = value;
	}

	public DateTime GetExpires()
	{
		return this.expires;
	}

	public void SetExpires(DateTime value)
	{
		this.expires = value;
	}

	public void ApplyValue(string key, string value)
	{
		uint hash = KeyHasher.ComputeStringHash(key);
		if (hash <= 1596004128u)
		{
			if (hash <= 672267607u)
			{
				if (hash <= 554968133u)
				{
					if (hash != 23115946u)
					{
						if (hash != 554968133u)
						{
							return;
						}
						if (key != StringLookup.abl(-1542715539))
						{
							return;
						}
						this.author = value;
						return;
					}
					else
					{
						if (key != StringLookup.abl(-1542715572))
						{
							return;
						}
						this.tag = value;
						return;
					}
				}
				else
				{
					if (hash != 672267607u)
					{
						if (hash != 1060521907u)
						{
							return;
						}
						if (key != StringLookup.abl(-1542715740))
						{
							return;
						}
						this.quantity = Convert.ToDecimal(value);
						return;
					}
					else
					{
						if (key != StringLookup.abl(-1542715642))
						{
							return;
						}
						this.title = value;
						return;
					}
				}
			}
			else if (hash <= 1490086304u)
			{
				if (hash != 1077299526u)
				{
					if (hash != 1490086304u)
					{
						return;
					}
					if (key != StringLookup.abl(-1542715628))
					{
						return;
					}
					this.subtitle = value;
					return;
				}
				else
				{
					if (key != StringLookup.abl(-1542715567))
					{
						return;
					}
					this.weight = Convert.ToDecimal(value);
					return;
				}
			}
			else
			{
				if (hash != 1528025779u)
				{
					if (hash != 1596004128u)
					{
						return;
					}
					if (key != StringLookup.abl(-1542715727))
					{
						return;
					}
					this.region = value;
					return;
				}
				else
				{
					if (key != StringLookup.abl(-1542715525))
					{
						return;
					}
					this.category = value;
					return;
				}
			}
		}
		else if (hash <= 2281047158u)
		{
			if (hash <= 2264269539u)
			{
				if (hash != 2146306303u)
				{
					if (hash != 2264269539u)
					{
						return;
					}
					if (key != StringLookup.abl(-1542715560))
					{
						return;
					}
					this.notes = value;
					return;
				}
				else
				{
					if (key != StringLookup.abl(-1542715552))
					{
						return;
					}
					this.summary = value;
					return;
				}
			}
			else if (hash != 2266829395u)
			{
				if (hash != 2281047158u)
				{
					return;
				}
				if (key != StringLookup.abl(-1542715577))
				{
					return;
				}
				this.source = value;
				return;
			}
			else
			{
				if (key != StringLookup.abl(-1542715655))
				{
					return;
				}
				try
				{
					this.SetExpires(Convert.ToDateTime(value));
					return;
				}
				catch
				{
					return;
				}
			}
		}
		else if (hash <= 2500916769u)
		{
			if (hash != 2283607014u)
			{
				if (hash != 2500916769u)
				{
					return;
				}
				if (key != StringLookup.abl(-1542715759))
				{
					return;
				}
				this.label = value;
				return;
			}
			else
			{
				if (key != StringLookup.abl(-1542715680))
				{
					return;
				}
				try
				{
					this.SetPublished(Convert.ToDateTime(value));
					return;
				}
				catch
				{
					return;
				}
			}
		}
		else if (hash != 3142381825u)
		{
			if (hash != 3401924288u)
			{
				return;
			}
			if (key != StringLookup.abl(-1542715713))
			{
				return;
			}
			this.code = value;
			return;
		}
		else
		{
			if (key != StringLookup.abl(-1542715775))
			{
				return;
			}
			this.owner = value;
			return;
		}
	}
}

[GeneratedCode("System.Web.Services", "4.8.3761.0")]
[DebuggerStepThrough]
public sealed class StringCompletedEventArgs2 : AsyncCompletedEventArgs
{
	private object[] results;

	internal StringCompletedEventArgs2(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
	{
		this.results = results;
	}

	public string Result()
	{
		base.RaiseExceptionIfNecessary();
		return (string)this.results[0];
	}
}

[DebuggerStepThrough]
[GeneratedCode("System.Web.Services", "4.8.3761.0")]
public sealed class StringArrayCompletedEventArgs : AsyncCompletedEventArgs
{
	private object[] results;

	internal StringArrayCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
	{
		this.results = results;
	}

	public string[] Result()
	{
		base.RaiseExceptionIfNecessary();
		return (string[])this.results[0];
	}
}
