/*
 * Base builder that turns one grammar reduction into C# text. Init must run first: it stores the
 * rule text without single quotes and sizes the data array. Build fills one string per token,
 * nonterminals through the builder the factory picks and terminals by their text. It calls
 * OnReductionBuilt after each nonterminal and OnAfterTransformation once all are filled, and only
 * then chooses the template by rule text and fills it from the data.
 */
using System;
using com.calitha.goldparser;

namespace Vallerel.Misc.VBS
{
	internal class TemplateBuilder : IBuilder
	{
		protected NonterminalToken _reduction;
		protected string _typestr;
		protected string _headstr;
		protected string[] _data;
		protected string _transformation;

		public void Init(NonterminalToken reduction)
		{
			_reduction = reduction;
			_typestr = _reduction.Rule.ToString();
			_headstr = _reduction.Rule.Lhs.ToString();
			_typestr = _typestr.Replace("'", "").Trim();
			_data = new string[_reduction.Tokens.Length];
		}

		protected virtual string GetTemplateString()
		{
			return string.Empty;
		}

		protected virtual void PreTransformData()
		{
		}

		protected virtual void PostTransformData()
		{
		}

		protected virtual void OnBeforeTransformation()
		{
		}
		
		protected virtual void OnAfterTransformation()
		{
		}
		
		protected virtual void OnReductionBuilt(int index, string name)
		{
		}

		public string Build(int indent)
		{
			OnBeforeTransformation();
			Token[] tokens = _reduction.Tokens;
			for(int i = 0; i < tokens.Length; i++)
			{
				Token token = tokens[i];
				if(token is NonterminalToken)
				{
					NonterminalToken nt = token as NonterminalToken;
					IBuilder builder = BuilderFactory.GetBuilderFactory().GetBuilder(nt);
					// The indent argument is not read; children are built with 0.
					_data[i] = builder.Build(0);
					OnReductionBuilt(i, nt.Symbol.Name);
				}
				else
				{
					_data[i] = token.ToString();
				}
			}
			OnAfterTransformation();
			string templatestr = GetTemplateString();
			Template template = TemplateStore.GetTemplateStore().GetTemplate(templatestr);
			_transformation = template.GetStatement(_data);
			PostTransformData();
			return _transformation;
		}
	}
}
