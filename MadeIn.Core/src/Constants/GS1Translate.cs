/*
 * Maps the first three characters of a code string to a Country value that holds a flag image file
 * name and a country name key. Translate first cuts any longer input down to three characters. It
 * then walks one if/else-if chain of exact string comparisons, and the first branch whose literal
 * set contains that prefix builds and returns a new Country. A prefix found in no branch falls
 * through to an unknown-country result. Translate reads and writes no instance state, so calls can
 * come in any order and each returns its own object.
 */
using System;
using System.Collections.Generic;
using MadeIn.Core.Model;

namespace MadeIn.Core.Constants
{
	/// <summary>
	/// The whole prefix table lives as code inside Translate, not as data. Translate touches no
	/// instance field, so a new instance gives the same answers as one that has already served many
	/// lookups, and one instance can be reused for every lookup.
	/// </summary>
	public class GS1Translate
	{
		private Dictionary<string, string> GS1Prefixes = new Dictionary<string, string> ();

		public GS1Translate ()
		{

		}

        /// <summary>
        /// Returns a Country on every path, never null. A miss is reported only through the unknown
        /// values set at the end, not by an exception. A null code throws at code.Length before any
        /// comparison runs. Only the first three characters count: "3017620422003", "3019" and
        /// "301" all give the same France result.
        /// </summary>
        public Country Translate (String code)
		{
			// Only the length is checked here, not the characters. Any string longer than three
			// characters is cut no matter what it holds, so letters, spaces or signs stay in the
			// prefix and then match nothing. Strings of three characters or fewer pass through
			// unchanged. A one- or two-character code such as "30", or an empty string, can never
			// equal a three-character literal and ends at the unknown result.
			if(code.Length > 3)
			{
				// Substring(0, 3) cannot run past the end here, because the guard above ensures at
				// least four characters. For example, "4006381333931" becomes "400", which the
				// Germany branch matches. Nothing is trimmed first, so " 400123" becomes " 40" and
				// is reported as unknown.
				code = code.Substring(0, 3);
			}

			// string.Equals compares ordinally and is case-sensitive, so only exact three-digit
			// text matches. This first set covers 000–019, 030–039 and 060–139. Prefixes 020–029
			// and 040–059 appear in no branch of the chain, so they reach the final unknown
			// return. No literal appears in more than one branch, so reordering the branches
			// changes no result, only how many comparisons a prefix near the end of the chain
			// costs.
			if (code.Equals ("000") || code.Equals ("001") || code.Equals ("002") || code.Equals ("003") || code.Equals ("004")
			    || code.Equals ("005") || code.Equals ("006") || code.Equals ("007") || code.Equals ("008") || code.Equals ("009")
			    || code.Equals ("010") || code.Equals ("011") || code.Equals ("012") || code.Equals ("013") || code.Equals ("014")
			    || code.Equals ("015") || code.Equals ("016") || code.Equals ("017") || code.Equals ("018") || code.Equals ("019")
			    || code.Equals ("030") || code.Equals ("031") || code.Equals ("032") || code.Equals ("033") || code.Equals ("034")
			    || code.Equals ("035") || code.Equals ("036") || code.Equals ("037") || code.Equals ("038") || code.Equals ("039")
			    || code.Equals ("060") || code.Equals ("061") || code.Equals ("062") || code.Equals ("063") || code.Equals ("064")
			    || code.Equals ("065") || code.Equals ("066") || code.Equals ("067") || code.Equals ("068") || code.Equals ("069")
			    || code.Equals ("070") || code.Equals ("071") || code.Equals ("072") || code.Equals ("073") || code.Equals ("074")
			    || code.Equals ("075") || code.Equals ("076") || code.Equals ("077") || code.Equals ("078") || code.Equals ("079")
			    || code.Equals ("080") || code.Equals ("081") || code.Equals ("082") || code.Equals ("083") || code.Equals ("084")
			    || code.Equals ("085") || code.Equals ("086") || code.Equals ("087") || code.Equals ("088") || code.Equals ("089")
			    || code.Equals ("090") || code.Equals ("091") || code.Equals ("092") || code.Equals ("093") || code.Equals ("094")
			    || code.Equals ("095") || code.Equals ("096") || code.Equals ("097") || code.Equals ("098") || code.Equals ("099")
			    || code.Equals ("100") || code.Equals ("101") || code.Equals ("102") || code.Equals ("103") || code.Equals ("104")
			    || code.Equals ("105") || code.Equals ("106") || code.Equals ("107") || code.Equals ("108") || code.Equals ("109")
			    || code.Equals ("110") || code.Equals ("111") || code.Equals ("112") || code.Equals ("113") || code.Equals ("114")
			    || code.Equals ("115") || code.Equals ("116") || code.Equals ("117") || code.Equals ("118") || code.Equals ("119")
			    || code.Equals ("120") || code.Equals ("121") || code.Equals ("122") || code.Equals ("123") || code.Equals ("124")
			    || code.Equals ("125") || code.Equals ("126") || code.Equals ("127") || code.Equals ("128") || code.Equals ("129")
			    || code.Equals ("130") || code.Equals ("131") || code.Equals ("132") || code.Equals ("133") || code.Equals ("134")
			    || code.Equals ("135") || code.Equals ("136") || code.Equals ("137") || code.Equals ("138") || code.Equals ("139")) {
				// Each return builds a fresh Country instead of handing back a shared one, so a
				// caller that edits the returned object does not affect later lookups. Traced
				// example: "123" passes the length guard unchanged, equals one literal in the
				// 120–129 row above, and lands here.
				return new Country {FlagResource = "flag_etats_unis.png", CountryName = "country_united_states"};
			} else if (code.Equals ("300") || code.Equals ("301") || code.Equals ("302") || code.Equals ("303") || code.Equals ("304")
			           || code.Equals ("305") || code.Equals ("306") || code.Equals ("307") || code.Equals ("308") || code.Equals ("309")
			           || code.Equals ("310") || code.Equals ("311") || code.Equals ("312") || code.Equals ("313") || code.Equals ("314")
			           || code.Equals ("315") || code.Equals ("316") || code.Equals ("317") || code.Equals ("318") || code.Equals ("319")
			           || code.Equals ("320") || code.Equals ("321") || code.Equals ("322") || code.Equals ("323") || code.Equals ("324")
			           || code.Equals ("325") || code.Equals ("326") || code.Equals ("327") || code.Equals ("328") || code.Equals ("329")
			           || code.Equals ("330") || code.Equals ("331") || code.Equals ("332") || code.Equals ("333") || code.Equals ("334")
			           || code.Equals ("335") || code.Equals ("336") || code.Equals ("337") || code.Equals ("338") || code.Equals ("339")
			           || code.Equals ("340") || code.Equals ("341") || code.Equals ("342") || code.Equals ("343") || code.Equals ("344")
			           || code.Equals ("345") || code.Equals ("346") || code.Equals ("347") || code.Equals ("348") || code.Equals ("349")
			           || code.Equals ("350") || code.Equals ("351") || code.Equals ("352") || code.Equals ("353") || code.Equals ("354")
			           || code.Equals ("355") || code.Equals ("356") || code.Equals ("357") || code.Equals ("358") || code.Equals ("359")
			           || code.Equals ("360") || code.Equals ("361") || code.Equals ("362") || code.Equals ("363") || code.Equals ("364")
			           || code.Equals ("365") || code.Equals ("366") || code.Equals ("367") || code.Equals ("368") || code.Equals ("369")
			           || code.Equals ("370") || code.Equals ("371") || code.Equals ("372") || code.Equals ("373") || code.Equals ("374")
			           || code.Equals ("375") || code.Equals ("376") || code.Equals ("377") || code.Equals ("378") || code.Equals ("379")) {
				// France takes the whole 300–379 block in one condition. The prefixes 380–389 are
				// handled one by one in the branches that follow.
				return new Country {FlagResource = "flag_france.png", CountryName = "country_france"};
			} else if (code.Equals ("380")) {
				// Only the exact literal "380" reaches this branch. Of 380–389, the values 381,
				// 382, 384, 386 and 388 are in no branch at all, so a code starting "384" passes
				// each of these single checks and ends as unknown.
				return new Country { FlagResource = "flag_bulgarie.png", CountryName = "country_bulgaria" };
			} else if (code.Equals ("383")) {
				return new Country { FlagResource = "flag_slovenie.png", CountryName = "country_slovenia" };
			} else if (code.Equals ("385")) {
				return new Country { FlagResource = "flag_croatie.png", CountryName = "country_croatia" };
			} else if (code.Equals ("387")) {
				return new Country { FlagResource = "flag_bosnie_herzegovine.png", CountryName = "country_bosnia_and_herzegovina" };
			} else if (code.Equals ("389")) {
				return new Country { FlagResource = "flag_montenegro.png", CountryName = "country_montenegro" };
			} else if (code.Equals ("400") || code.Equals ("401") || code.Equals ("402") || code.Equals ("403") || code.Equals ("404")
			           || code.Equals ("405") || code.Equals ("406") || code.Equals ("407") || code.Equals ("408") || code.Equals ("409")
			           || code.Equals ("410") || code.Equals ("411") || code.Equals ("412") || code.Equals ("413") || code.Equals ("414")
			           || code.Equals ("415") || code.Equals ("416") || code.Equals ("417") || code.Equals ("418") || code.Equals ("419")
			           || code.Equals ("420") || code.Equals ("421") || code.Equals ("422") || code.Equals ("423") || code.Equals ("424")
			           || code.Equals ("425") || code.Equals ("426") || code.Equals ("427") || code.Equals ("428") || code.Equals ("429")
			           || code.Equals ("430") || code.Equals ("431") || code.Equals ("432") || code.Equals ("433") || code.Equals ("434")
			           || code.Equals ("435") || code.Equals ("436") || code.Equals ("437") || code.Equals ("438") || code.Equals ("439")
			           || code.Equals ("440")) {
				// This range runs from 400 up to 440, one value past its last ten-block. "440"
				// matches here, while 441–449 appear in no branch and fall through to unknown.
				return new Country {FlagResource = "flag_allemagne.png", CountryName = "country_germany"};
			} else if (code.Equals ("450") || code.Equals ("451") || code.Equals ("452") || code.Equals ("453") || code.Equals ("454")
			           || code.Equals ("455") || code.Equals ("456") || code.Equals ("457") || code.Equals ("458") || code.Equals ("459")
			           || code.Equals ("490") || code.Equals ("491") || code.Equals ("492") || code.Equals ("493") || code.Equals ("494")
			           || code.Equals ("495") || code.Equals ("496") || code.Equals ("497") || code.Equals ("498") || code.Equals ("499")) {
				// Japan's literals form two separate blocks, 450–459 and 490–499. The Russia block
				// and the single-prefix branches for 470–489 come after it in the chain. Because
				// no set overlaps, "495" is settled here on its first matching test and never
				// reaches those later branches.
				return new Country { FlagResource = "flag_japon.png", CountryName = "country_japan" };
			} else if (code.Equals ("460") || code.Equals ("461") || code.Equals ("462") || code.Equals ("463") || code.Equals ("464")
			           || code.Equals ("465") || code.Equals ("466") || code.Equals ("467") || code.Equals ("468") || code.Equals ("469")) {
				// Russia takes the ten-block 460–469, which sits between Japan's two blocks in
				// number order. It is tested only after both Japan blocks have failed.
				return new Country { FlagResource = "flag_russie.png", CountryName = "country_russia" };
			} else if (code.Equals ("470")) {
				// From 470 to 489 each prefix has its own branch, but 472, 473 and 483 have none.
				// For example, "4731234" is cut to "473", misses every branch and returns the
				// unknown result.
				return new Country { FlagResource = "flag_kirgistan.png", CountryName = "country_kyrgyzstan" };
			} else if (code.Equals ("471")) {
				return new Country { FlagResource = "flag_taiwan.png", CountryName = "country_taiwan" };
			} else if (code.Equals ("474")) {
				return new Country { FlagResource = "flag_estonie.png", CountryName = "country_estonia" };
			} else if (code.Equals ("475")) {
				return new Country { FlagResource = "flag_lettonie.png", CountryName = "country_latvia" };
			} else if (code.Equals ("476")) {
				return new Country { FlagResource = "flag_azerbaijan.png", CountryName = "country_azerbaijan" };
			} else if (code.Equals ("477")) {
				return new Country { FlagResource = "flag_lituanie.png", CountryName = "country_lithuania" };
			} else if (code.Equals ("478")) {
				return new Country { FlagResource = "flag_ouzbekistan.png", CountryName = "country_uzbekistan" };
			} else if (code.Equals ("479")) {
				return new Country { FlagResource = "flag_sri_lanka.png", CountryName = "country_sri_lanka" };
			} else if (code.Equals ("480")) {
				return new Country { FlagResource = "flag_philippines.png", CountryName = "country_philippines" };
			} else if (code.Equals ("481")) {
				return new Country { FlagResource = "flag_bielorussie.png", CountryName = "country_belarus" };
			} else if (code.Equals ("482")) {
				return new Country { FlagResource = "flag_ukraine.png", CountryName = "country_ukraine" };
			} else if (code.Equals ("484")) {
				return new Country { FlagResource = "flag_moldavie.png", CountryName = "country_moldova" };
			} else if (code.Equals ("485")) {
				return new Country { FlagResource = "flag_armenie.png", CountryName = "country_armenia" };
			} else if (code.Equals ("486")) {
				return new Country { FlagResource = "flag_georgie.png", CountryName = "country_georgia" };
			} else if (code.Equals ("487")) {
				return new Country { FlagResource = "flag_kazakhstan.png", CountryName = "country_kazakhstan" };
			} else if (code.Equals ("488")) {
				return new Country { FlagResource = "flag_tadjikistan.png", CountryName = "country_tajikistan" };
			} else if (code.Equals ("489")) {
				// "489" ends the run of single prefixes. The next number, 490, has already been
				// caught by the Japan branch above, so no code starting 490–499 ever gets this
				// far.
				return new Country { FlagResource = "flag_hong_kong.png", CountryName = "country_hong_kong" };
			} else if (code.Equals ("500") || code.Equals ("501") || code.Equals ("502") || code.Equals ("503") || code.Equals ("504")
			           || code.Equals ("505") || code.Equals ("506") || code.Equals ("507") || code.Equals ("508") || code.Equals ("509")) {
				// The United Kingdom takes 500–509. The prefixes 510–519 and 522–527 are in no
				// branch. Greece covers only 520 and 521, so "5221" gives unknown.
				return new Country { FlagResource = "flag_royaume_uni.png", CountryName = "country_united_kingdom" };
			} else if (code.Equals ("520") || code.Equals ("521")) {
				return new Country { FlagResource = "flag_grece.png", CountryName = "country_greece" };
			} else if (code.Equals ("528")) {
				return new Country { FlagResource = "flag_liban.png", CountryName = "country_lebanon" };
			} else if (code.Equals ("529")) {
				return new Country { FlagResource = "flag_chypre.png", CountryName = "country_cyprus" };
			} else if (code.Equals ("530")) {
				return new Country { FlagResource = "flag_albanie.png", CountryName = "country_albania" };
			} else if (code.Equals ("531")) {
				return new Country { FlagResource = "flag_macedoine.png", CountryName = "country_macedonia" };
			} else if (code.Equals ("535")) {
				return new Country { FlagResource = "flag_malte.png", CountryName = "country_malta" };
			} else if (code.Equals ("539")) {
				return new Country { FlagResource = "flag_irlande.png", CountryName = "country_ireland" };
			} else if (code.Equals ("540") || code.Equals ("541") || code.Equals ("542") || code.Equals ("543") || code.Equals ("544")
			           || code.Equals ("545") || code.Equals ("546") || code.Equals ("547") || code.Equals ("548") || code.Equals ("549")) {
				// Belgium takes 540–549. Then 550–559 have no branch, 560 and 569 are single
				// branches, and 561–568 fall through to unknown.
				return new Country { FlagResource = "flag_belgique.png", CountryName = "country_belgium" };
			} else if (code.Equals ("560")) {
				return new Country { FlagResource = "flag_portugal.png", CountryName = "country_portugal" };
			} else if (code.Equals ("569")) {
				return new Country { FlagResource = "flag_islande.png", CountryName = "country_iceland" };
			} else if (code.Equals ("570") || code.Equals ("571") || code.Equals ("572") || code.Equals ("573") || code.Equals ("574")
			           || code.Equals ("575") || code.Equals ("576") || code.Equals ("577") || code.Equals ("578") || code.Equals ("579")) {
				// Denmark takes 570–579. The following prefixes 580–589, 591–593 and 595–598 are
				// in no branch, so only 590, 594 and 599 match singly after this.
				return new Country { FlagResource = "flag_danemark.png", CountryName = "country_denmark" };
			} else if (code.Equals ("590")) {
				return new Country { FlagResource = "flag_pologne.png", CountryName = "country_poland" };
			} else if (code.Equals ("594")) {
				return new Country { FlagResource = "flag_roumanie.png", CountryName = "country_romania" };
			} else if (code.Equals ("599")) {
				return new Country { FlagResource = "flag_hongrie.png", CountryName = "country_hungary" };
			} else if (code.Equals ("600") || code.Equals ("601")) {
				// South Africa matches two adjacent literals, 600 and 601. The single branches
				// 603–629 follow. Among 600–629, the values 602, 605, 606, 607, 610, 612, 614 and
				// 617 are absent and end as unknown.
				return new Country { FlagResource = "flag_afrique_du_sud.png", CountryName = "country_south_africa" };
			} else if (code.Equals ("603")) {
				return new Country { FlagResource = "flag_ghana.png", CountryName = "country_ghana" };
			} else if (code.Equals ("604")) {
				return new Country { FlagResource = "flag_senegal.png", CountryName = "country_senegal" };
			} else if (code.Equals ("608")) {
				return new Country { FlagResource = "flag_bahrein.png", CountryName = "country_bahrain" };
			} else if (code.Equals ("609")) {
				return new Country { FlagResource = "flag_ile_maurice.png", CountryName = "country_mauritius" };
			} else if (code.Equals ("611")) {
				return new Country { FlagResource = "flag_maroc.png", CountryName = "country_morocco" };
			} else if (code.Equals ("613")) {
				return new Country { FlagResource = "flag_algerie.png", CountryName = "country_algeria" };
			} else if (code.Equals ("615")) {
				return new Country { FlagResource = "flag_nigeria.png", CountryName = "country_nigeria" };
			} else if (code.Equals ("616")) {
				return new Country { FlagResource = "flag_kenya.png", CountryName = "country_kenya" };
			} else if (code.Equals ("618")) {
				return new Country { FlagResource = "flag_cote_d_ivoire.png", CountryName = "country_ivory_coast" };
			} else if (code.Equals ("619")) {
				return new Country { FlagResource = "flag_tunisie.png", CountryName = "country_tunisia" };
			} else if (code.Equals ("620")) {
				return new Country { FlagResource = "flag_tanzanie.png", CountryName = "country_tanzania" };
			} else if (code.Equals ("621")) {
				return new Country { FlagResource = "flag_syrie.png", CountryName = "country_syria" };
			} else if (code.Equals ("622")) {
				return new Country { FlagResource = "flag_egypte.png", CountryName = "country_egypt" };
			} else if (code.Equals ("623")) {
				return new Country { FlagResource = "flag_brunei.png", CountryName = "country_brunei" };
			} else if (code.Equals ("624")) {
				return new Country { FlagResource = "flag_libye.png", CountryName = "country_libya" };
			} else if (code.Equals ("625")) {
				return new Country { FlagResource = "flag_jordanie.png", CountryName = "country_jordan" };
			} else if (code.Equals ("626")) {
				return new Country { FlagResource = "flag_iran.png", CountryName = "country_iran" };
			} else if (code.Equals ("627")) {
				return new Country { FlagResource = "flag_koweit.png", CountryName = "country_kuwait" };
			} else if (code.Equals ("628")) {
				return new Country { FlagResource = "flag_arabie_saoudite.png", CountryName = "country_saudi_arabia" };
			} else if (code.Equals ("629")) {
				// 629 is the last single prefix before the Finland block. The values 630–639 are
				// in no branch, and "6351" reaches the unknown return.
				return new Country { FlagResource = "flag_emirats_arabes_unis.png", CountryName = "country_united_arab_emirates" };
			} else if (code.Equals ("640") || code.Equals ("641") || code.Equals ("642") || code.Equals ("643") || code.Equals ("644")
			           || code.Equals ("645") || code.Equals ("646") || code.Equals ("647") || code.Equals ("648") || code.Equals ("649")) {
				// Finland takes 640–649. The values 650–689 are in no branch, so the next match
				// above this range is the 690–699 block below.
				return new Country {FlagResource = "flag_finlande.png", CountryName = "country_finland"};
			} else if (code.Equals ("690") || code.Equals ("691") || code.Equals ("692") || code.Equals ("693") || code.Equals ("694")
			           || code.Equals ("695") || code.Equals ("696") || code.Equals ("697") || code.Equals ("698") || code.Equals ("699")) {
				// China takes 690–699 and Norway the following 700–709. Between Norway and the
				// single 729 branch, 710–728 are unmapped.
				return new Country {FlagResource = "flag_chine.png", CountryName = "country_china"};
			} else if (code.Equals ("700") || code.Equals ("701") || code.Equals ("702") || code.Equals ("703") || code.Equals ("704")
			           || code.Equals ("705") || code.Equals ("706") || code.Equals ("707") || code.Equals ("708") || code.Equals ("709")) {
				return new Country { FlagResource = "flag_norvege.png", CountryName = "country_norway" };
			} else if (code.Equals ("729")) {
				return new Country { FlagResource = "flag_israel.png", CountryName = "country_israel" };
			} else if (code.Equals ("730") || code.Equals ("731") || code.Equals ("732") || code.Equals ("733") || code.Equals ("734")
			           || code.Equals ("735") || code.Equals ("736") || code.Equals ("737") || code.Equals ("738") || code.Equals ("739")) {
				// Sweden takes 730–739. The single branches 740–746 follow, and 747–749 are in no
				// branch.
				return new Country { FlagResource = "flag_suede.png", CountryName = "country_sweden" };
			} else if (code.Equals ("740")) {
				return new Country { FlagResource = "flag_guatemala.png", CountryName = "country_guatemala" };
			} else if (code.Equals ("741")) {
				return new Country { FlagResource = "flag_salvador.png", CountryName = "country_el_salvador" };
			} else if (code.Equals ("742")) {
				return new Country { FlagResource = "flag_honduras.png", CountryName = "country_honduras" };
			} else if (code.Equals ("743")) {
				return new Country { FlagResource = "flag_nicaragua.png", CountryName = "country_nicaragua" };
			} else if (code.Equals ("744")) {
				return new Country { FlagResource = "flag_costa_rica.png", CountryName = "country_costa_rica" };
			} else if (code.Equals ("745")) {
				return new Country { FlagResource = "flag_panama.png", CountryName = "country_panama" };
			} else if (code.Equals ("746")) {
				return new Country { FlagResource = "flag_republique_dominicaine.png", CountryName = "country_dominican_republic" };
			} else if (code.Equals ("750")) {
				// Only "750" matches here. The values 751–753 and 756–758 appear nowhere, so they
				// fall through the Canada and Venezuela checks to unknown.
				return new Country { FlagResource = "flag_mexique.png", CountryName = "country_mexico" };
			} else if (code.Equals ("754") || code.Equals ("755")) {
				// Canada matches exactly 754 and 755.
				return new Country { FlagResource = "flag_canada.png", CountryName = "country_canada" };
			} else if (code.Equals ("759")) {
				return new Country { FlagResource = "flag_venezuela.png", CountryName = "country_venezuela" };
			} else if (code.Equals ("760") || code.Equals ("761") || code.Equals ("762") || code.Equals ("763") || code.Equals ("764")
			           || code.Equals ("765") || code.Equals ("766") || code.Equals ("767") || code.Equals ("768") || code.Equals ("769")) {
				// Switzerland takes 760–769. From 770 up, the South American prefixes are mostly
				// single literals or pairs, with 772, 774, 776, 781–783, 785, 787 and 788 in no
				// branch.
				return new Country { FlagResource = "flag_suisse.png", CountryName = "country_switzerland" };
			} else if (code.Equals ("770") || code.Equals ("771")) {
				return new Country { FlagResource = "flag_colombie.png", CountryName = "country_colombia" };
			} else if (code.Equals ("773")) {
				return new Country { FlagResource = "flag_uruguay.png", CountryName = "country_uruguay" };
			} else if (code.Equals ("775")) {
				return new Country { FlagResource = "flag_perou.png", CountryName = "country_peru" };
			} else if (code.Equals ("777")) {
				return new Country { FlagResource = "flag_bolivie.png", CountryName = "country_bolivia" };
			} else if (code.Equals ("778") || code.Equals ("779")) {
				return new Country { FlagResource = "flag_argentine.png", CountryName = "country_argentina" };
			} else if (code.Equals ("780")) {
				return new Country { FlagResource = "flag_chili.png", CountryName = "country_chile" };
			} else if (code.Equals ("784")) {
				return new Country { FlagResource = "flag_paraguay.png", CountryName = "country_paraguay" };
			} else if (code.Equals ("786")) {
				return new Country { FlagResource = "flag_equateur.png", CountryName = "country_ecuador" };
			} else if (code.Equals ("789") || code.Equals ("790")) {
				// Brazil's pair, 789 and 790, crosses a decade boundary. The values 791–799 are in
				// no branch, so "7951" is unknown.
				return new Country { FlagResource = "flag_bresil.png", CountryName = "country_brazil" };
			} else if (code.Equals ("800") || code.Equals ("801") || code.Equals ("802") || code.Equals ("803") || code.Equals ("804")
			           || code.Equals ("805") || code.Equals ("806") || code.Equals ("807") || code.Equals ("808") || code.Equals ("809")
			           || code.Equals ("810") || code.Equals ("811") || code.Equals ("812") || code.Equals ("813") || code.Equals ("814")
			           || code.Equals ("815") || code.Equals ("816") || code.Equals ("817") || code.Equals ("818") || code.Equals ("819")
			           || code.Equals ("820") || code.Equals ("821") || code.Equals ("822") || code.Equals ("823") || code.Equals ("824")
			           || code.Equals ("825") || code.Equals ("826") || code.Equals ("827") || code.Equals ("828") || code.Equals ("829")
			           || code.Equals ("830") || code.Equals ("831") || code.Equals ("832") || code.Equals ("833") || code.Equals ("834")
			           || code.Equals ("835") || code.Equals ("836") || code.Equals ("837") || code.Equals ("838") || code.Equals ("839")) {
				// Italy takes four ten-blocks, 800–839, in one condition. Spain's 840–849 is a
				// separate branch, so "839" and "840" give different countries.
				return new Country { FlagResource = "flag_italie.png", CountryName = "country_italy" };
			} else if (code.Equals ("840") || code.Equals ("841") || code.Equals ("842") || code.Equals ("843") || code.Equals ("844")
			           || code.Equals ("845") || code.Equals ("846") || code.Equals ("847") || code.Equals ("848") || code.Equals ("849")) {
				return new Country { FlagResource = "flag_espagne.png", CountryName = "country_spain" };
			} else if (code.Equals ("850")) {
				// After Spain, only a few single prefixes or pairs map up to 869: 850, 858, 859,
				// 860, 865, 867, 868 and 869. The values 851–857, 861–864 and 866 fall through to
				// unknown.
				return new Country { FlagResource = "flag_cuba.png", CountryName = "country_cuba" };
			} else if (code.Equals ("858")) {
				return new Country { FlagResource = "flag_slovaquie.png", CountryName = "country_slovakia" };
			} else if (code.Equals ("859")) {
				return new Country { FlagResource = "flag_republique_tcheque.png", CountryName = "country_czech_republic" };
			} else if (code.Equals ("860")) {
				return new Country { FlagResource = "flag_serbie.png", CountryName = "country_serbia" };
			} else if (code.Equals ("865")) {
				return new Country { FlagResource = "flag_mongolie.png", CountryName = "country_mongolia" };
			} else if (code.Equals ("867")) {
				return new Country { FlagResource = "flag_coree_du_nord.png", CountryName = "country_north_korea" };
			} else if (code.Equals ("868") || code.Equals ("869")) {
				return new Country { FlagResource = "flag_turquie.png", CountryName = "country_turkey" };
			} else if (code.Equals ("870") || code.Equals ("871") || code.Equals ("872") || code.Equals ("873") || code.Equals ("874")
			           || code.Equals ("875") || code.Equals ("876") || code.Equals ("877") || code.Equals ("878") || code.Equals ("879")) {
				// The Netherlands takes 870–879. Between 880 and 899 only 880, 884, 885, 888, 890,
				// 893, 896 and 899 have branches.
				return new Country { FlagResource = "flag_pays_bas.png", CountryName = "country_netherlands" };
			} else if (code.Equals ("880")) {
				return new Country { FlagResource = "flag_coree_du_sud.png", CountryName = "country_south_korea" };
			} else if (code.Equals ("884")) {
				return new Country { FlagResource = "flag_cambodge.png", CountryName = "country_cambodia" };
			} else if (code.Equals ("885")) {
				return new Country { FlagResource = "flag_thailande.png", CountryName = "country_thailand" };
			} else if (code.Equals ("888")) {
				return new Country { FlagResource = "flag_singapour.png", CountryName = "country_singapore" };
			} else if (code.Equals ("890")) {
				return new Country { FlagResource = "flag_inde.png", CountryName = "country_india" };
			} else if (code.Equals ("893")) {
				return new Country { FlagResource = "flag_vietnam.png", CountryName = "country_vietnam" };
			} else if (code.Equals ("896")) {
				return new Country { FlagResource = "flag_pakistan.png", CountryName = "country_pakistan" };
			} else if (code.Equals ("899")) {
				// "899" is the last single prefix below 900. Austria's 900–919 range is tested
				// next.
				return new Country { FlagResource = "flag_indonesie.png", CountryName = "country_indonesia" };
			} else if (code.Equals ("900") || code.Equals ("901") || code.Equals ("902") || code.Equals ("903") || code.Equals ("904")
			           || code.Equals ("905") || code.Equals ("906") || code.Equals ("907") || code.Equals ("908") || code.Equals ("909")
			           || code.Equals ("910") || code.Equals ("911") || code.Equals ("912") || code.Equals ("913") || code.Equals ("914")
			           || code.Equals ("915") || code.Equals ("916") || code.Equals ("917") || code.Equals ("918") || code.Equals ("919")) {
				// Austria takes two ten-blocks, 900–919. The values 920–929 have no branch, so the
				// next matches are Australia's 930–939 and New Zealand's 940–949.
				return new Country { FlagResource = "flag_autriche.png", CountryName = "country_austria" };
			} else if (code.Equals ("930") || code.Equals ("931") || code.Equals ("932") || code.Equals ("933") || code.Equals ("934")
			           || code.Equals ("935") || code.Equals ("936") || code.Equals ("937") || code.Equals ("938") || code.Equals ("939")) {
				return new Country { FlagResource = "flag_australie.png", CountryName = "country_australia" };
			} else if (code.Equals ("940") || code.Equals ("941") || code.Equals ("942") || code.Equals ("943") || code.Equals ("944")
			           || code.Equals ("945") || code.Equals ("946") || code.Equals ("947") || code.Equals ("948") || code.Equals ("949")) {
				return new Country { FlagResource = "flag_nouvelle_zelande.png", CountryName = "country_new_zealand" };
			} else if (code.Equals ("955")) {
				// Only 955 and 958 map after New Zealand. The values 950–954, 956 and 957 fall
				// through to unknown.
				return new Country { FlagResource = "flag_malaisie.png", CountryName = "country_malaysia" };
			} else if (code.Equals ("958")) {
				// "958" is the highest prefix in the chain. Every prefix from 959 to 999 is in no
				// branch and gets the unknown result.
				return new Country { FlagResource = "flag_macao.png", CountryName = "country_macau" };
			}

			// This fallback is reached when no branch matched: codes shorter than three
			// characters, prefixes with any non-digit character, and unlisted numbers such as
			// "020", "441" or "999". Like every other path, it builds a new Country. Callers can
			// tell a miss apart only by these two values, since no null or exception signals it.
			return new Country { FlagResource = "flag_inconnu.png", CountryName = "country_unknown" };
		}
	}
}
