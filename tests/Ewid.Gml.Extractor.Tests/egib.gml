<?xml version="1.0" encoding="UTF-8"?>
<gml:FeatureCollection xmlns:gml="http://www.opengis.net/gml/3.2" xmlns:xlink="http://www.w3.org/1999/xlink" xmlns:egb="ewidencjaGruntowIBudynkow:1.0" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xsi:schemaLocation="ewidencjaGruntowIBudynkow:1.0 EGIB_1.8.xsd" gml:id="FC">
  <gml:featureMember><egb:EGB_ObrebEwidencyjny gml:id="OB_1"><egb:idObrebu>146505_8.0001</egb:idObrebu><egb:nazwaWlasna>Śródmieście</egb:nazwaWlasna></egb:EGB_ObrebEwidencyjny></gml:featureMember>
  <gml:featureMember><egb:EGB_ObrebEwidencyjny gml:id="OB_2"><egb:idObrebu>146505_8.0002</egb:idObrebu><egb:nazwaWlasna>Mokotów</egb:nazwaWlasna></egb:EGB_ObrebEwidencyjny></gml:featureMember>
  <gml:featureMember>
    <egb:EGB_DzialkaEwidencyjna gml:id="DZ_1">
      <egb:idDzialki>146505_8.0001.12/3</egb:idDzialki>
      <egb:numerKW>WA1M/00012345/6</egb:numerKW>
      <egb:poleEwidencyjne>0.1234</egb:poleEwidencyjne>
      <egb:klasouzytek><egb:EGB_Klasouzytek><egb:OFU>B</egb:OFU><egb:OZK>B</egb:OZK><egb:powierzchnia>0.1000</egb:powierzchnia></egb:EGB_Klasouzytek></egb:klasouzytek>
      <egb:klasouzytek><egb:EGB_Klasouzytek><egb:OFU>R</egb:OFU><egb:OZU>R</egb:OZU><egb:OZK>IIIa</egb:OZK><egb:powierzchnia>0.0234</egb:powierzchnia></egb:EGB_Klasouzytek></egb:klasouzytek>
      <egb:JRG2 xlink:href="JRG_1"/>
    </egb:EGB_DzialkaEwidencyjna>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_DzialkaEwidencyjna gml:id="DZ_2">
      <egb:idDzialki>146505_8.0001.7</egb:idDzialki>
      <egb:poleEwidencyjne>0.0500</egb:poleEwidencyjne>
    </egb:EGB_DzialkaEwidencyjna>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_DzialkaEwidencyjna gml:id="DZ_3">
      <egb:idDzialki>146505_8.0002.1</egb:idDzialki>
      <egb:numerKW>WA1M/00099999/1</egb:numerKW>
      <egb:poleEwidencyjne>0.2000</egb:poleEwidencyjne>
      <egb:klasouzytek><egb:EGB_Klasouzytek><egb:OFU>Bi</egb:OFU><egb:OZK>Bi</egb:OZK><egb:powierzchnia>0.2000</egb:powierzchnia></egb:EGB_Klasouzytek></egb:klasouzytek>
      <egb:JRG2 xlink:href="JRG_3"/>
    </egb:EGB_DzialkaEwidencyjna>
  </gml:featureMember>
  <gml:featureMember><egb:EGB_UdzialWeWlasnosci gml:id="UW_1"><egb:rodzajPrawa>1</egb:rodzajPrawa><egb:licznikUlamkaOkreslajacegoWartoscUdzialu>1</egb:licznikUlamkaOkreslajacegoWartoscUdzialu><egb:mianownikUlamkaOkreslajacegoWartoscUdzialu>4</egb:mianownikUlamkaOkreslajacegoWartoscUdzialu><egb:dataNabycia>2001-05-10</egb:dataNabycia><egb:JRG xlink:href="JRG_1"/><egb:osobaFizyczna xlink:href="OF_1"/></egb:EGB_UdzialWeWlasnosci></gml:featureMember>
  <gml:featureMember><egb:EGB_UdzialWeWlasnosci gml:id="UW_2"><egb:rodzajPrawa>1</egb:rodzajPrawa><egb:licznikUlamkaOkreslajacegoWartoscUdzialu>1</egb:licznikUlamkaOkreslajacegoWartoscUdzialu><egb:mianownikUlamkaOkreslajacegoWartoscUdzialu>2</egb:mianownikUlamkaOkreslajacegoWartoscUdzialu><egb:JRG xlink:href="JRG_1"/><egb:malzenstwo xlink:href="MA_1"/></egb:EGB_UdzialWeWlasnosci></gml:featureMember>
  <gml:featureMember><egb:EGB_UdzialWeWlasnosci gml:id="UW_3"><egb:rodzajPrawa>2</egb:rodzajPrawa><egb:licznikUlamkaOkreslajacegoWartoscUdzialu>1</egb:licznikUlamkaOkreslajacegoWartoscUdzialu><egb:mianownikUlamkaOkreslajacegoWartoscUdzialu>8</egb:mianownikUlamkaOkreslajacegoWartoscUdzialu><egb:JRG xlink:href="JRG_1"/><egb:instytucja1 xlink:href="IN_1"/></egb:EGB_UdzialWeWlasnosci></gml:featureMember>
  <gml:featureMember><egb:EGB_UdzialWeWlasnosci gml:id="UW_4"><egb:rodzajPrawa>1</egb:rodzajPrawa><egb:licznikUlamkaOkreslajacegoWartoscUdzialu>1</egb:licznikUlamkaOkreslajacegoWartoscUdzialu><egb:mianownikUlamkaOkreslajacegoWartoscUdzialu>16</egb:mianownikUlamkaOkreslajacegoWartoscUdzialu><egb:JRG xlink:href="JRG_1"/><egb:podmiotGrupowy xlink:href="PG_1"/></egb:EGB_UdzialWeWlasnosci></gml:featureMember>
  <gml:featureMember><egb:EGB_UdzialWeWlasnosci gml:id="UW_5"><egb:rodzajPrawa>1</egb:rodzajPrawa><egb:licznikUlamkaOkreslajacegoWartoscUdzialu>1</egb:licznikUlamkaOkreslajacegoWartoscUdzialu><egb:mianownikUlamkaOkreslajacegoWartoscUdzialu>16</egb:mianownikUlamkaOkreslajacegoWartoscUdzialu><egb:JRG xlink:href="JRG_1"/><egb:wspolnotaGruntowa xlink:href="WG_1"/></egb:EGB_UdzialWeWlasnosci></gml:featureMember>
  <gml:featureMember><egb:EGB_UdzialWeWladaniu gml:id="UWL_1"><egb:rodzajWladania>2</egb:rodzajWladania><egb:licznikUlamkaOkreslajacegoWartoscUdzialu>1</egb:licznikUlamkaOkreslajacegoWartoscUdzialu><egb:mianownikUlamkaOkreslajacegoWartoscUdzialu>1</egb:mianownikUlamkaOkreslajacegoWartoscUdzialu><egb:JRG xlink:href="JRG_1"/><egb:instytucja1 xlink:href="IN_1"/></egb:EGB_UdzialWeWladaniu></gml:featureMember>
  <gml:featureMember><egb:EGB_UdzialWeWlasnosci gml:id="UW_6"><egb:rodzajPrawa>1</egb:rodzajPrawa><egb:licznikUlamkaOkreslajacegoWartoscUdzialu>1</egb:licznikUlamkaOkreslajacegoWartoscUdzialu><egb:mianownikUlamkaOkreslajacegoWartoscUdzialu>1</egb:mianownikUlamkaOkreslajacegoWartoscUdzialu><egb:JRG xlink:href="JRG_3"/><egb:osobaFizyczna xlink:href="OF_3"/></egb:EGB_UdzialWeWlasnosci></gml:featureMember>
  <gml:featureMember><egb:EGB_OsobaFizyczna gml:id="OF_1"><egb:pierwszyCzlonNazwiska>Kowalski</egb:pierwszyCzlonNazwiska><egb:pierwszeImie>Jan</egb:pierwszeImie><egb:drugieImie>Adam</egb:drugieImie><egb:imieOjca>Piotr</egb:imieOjca><egb:imieMatki>Anna</egb:imieMatki><egb:adresOsobyFizycznej xlink:href="AZ_1"/><egb:adresKorespondencyjnyOF xlink:href="AS_1"/></egb:EGB_OsobaFizyczna></gml:featureMember>
  <gml:featureMember><egb:EGB_OsobaFizyczna gml:id="OF_2"><egb:pierwszyCzlonNazwiska>Nowak</egb:pierwszyCzlonNazwiska><egb:pierwszeImie>Tomasz</egb:pierwszeImie></egb:EGB_OsobaFizyczna></gml:featureMember>
  <gml:featureMember><egb:EGB_OsobaFizyczna gml:id="OF_3"><egb:pierwszyCzlonNazwiska>Nowak</egb:pierwszyCzlonNazwiska><egb:pierwszeImie>Maria</egb:pierwszeImie></egb:EGB_OsobaFizyczna></gml:featureMember>
  <gml:featureMember><egb:EGB_Malzenstwo gml:id="MA_1"><egb:osobaFizyczna2 xlink:href="OF_2"/><egb:osobaFizyczna3 xlink:href="OF_3"/></egb:EGB_Malzenstwo></gml:featureMember>
  <gml:featureMember><egb:EGB_Instytucja gml:id="IN_1"><egb:nazwaPelna>Gmina Przykładowo</egb:nazwaPelna><egb:adresInstytucji xlink:href="AZ_2"/></egb:EGB_Instytucja></gml:featureMember>
  <gml:featureMember><egb:EGB_PodmiotGrupowy gml:id="PG_1"><egb:nazwaPelna>Spółka Cywilna Las</egb:nazwaPelna><egb:adresPodmiotuGrupowego xlink:href="AZ_2"/></egb:EGB_PodmiotGrupowy></gml:featureMember>
  <gml:featureMember><egb:EGB_WspolnotaGruntowa gml:id="WG_1"><egb:nazwa>Wspólnota Gruntowa wsi Zalesie</egb:nazwa></egb:EGB_WspolnotaGruntowa></gml:featureMember>
  <gml:featureMember><egb:EGB_AdresZameldowania gml:id="AZ_1"><egb:kodPocztowy>00-001</egb:kodPocztowy><egb:miejscowosc>Warszawa</egb:miejscowosc><egb:ulica>Marszałkowska</egb:ulica><egb:numerPorzadkowy>10</egb:numerPorzadkowy><egb:numerLokalu>5</egb:numerLokalu></egb:EGB_AdresZameldowania></gml:featureMember>
  <gml:featureMember><egb:EGB_AdresZameldowania gml:id="AZ_2"><egb:kodPocztowy>05-500</egb:kodPocztowy><egb:miejscowosc>Piaseczno</egb:miejscowosc><egb:ulica>Kościuszki</egb:ulica><egb:numerPorzadkowy>5</egb:numerPorzadkowy></egb:EGB_AdresZameldowania></gml:featureMember>
  <gml:featureMember><egb:EGB_AdresStalegoPobytu gml:id="AS_1"><egb:kodPocztowy>30-001</egb:kodPocztowy><egb:miejscowosc>Kraków</egb:miejscowosc><egb:ulica>Długa</egb:ulica><egb:numerPorzadkowy>3</egb:numerPorzadkowy></egb:EGB_AdresStalegoPobytu></gml:featureMember>
  <gml:featureMember><egb:EGB_AdresNieruchomosci gml:id="AN_1"><egb:nazwaMiejscowosci>Warszawa</egb:nazwaMiejscowosci><egb:nazwaUlicy>Marszałkowska</egb:nazwaUlicy><egb:numerPorzadkowy>10</egb:numerPorzadkowy></egb:EGB_AdresNieruchomosci></gml:featureMember>
  <gml:featureMember><egb:EGB_Budynek gml:id="BU_1"><egb:idBudynku>146505_8.0001.12/3.1_BUD</egb:idBudynku><egb:rodzajWgKST>110</egb:rodzajWgKST><egb:liczbaKondygnacjiNadziemnych>2</egb:liczbaKondygnacjiNadziemnych><egb:liczbaKondygnacjiPodziemnych>1</egb:liczbaKondygnacjiPodziemnych><egb:powZabudowy>120</egb:powZabudowy><egb:dokumentWlasnosci>AN 123/2001</egb:dokumentWlasnosci><egb:numerKW>WA1M/00012345/6</egb:numerKW><egb:dzialkaZabudowana xlink:href="DZ_1"/><egb:adresBudynku xlink:href="AN_1"/></egb:EGB_Budynek></gml:featureMember>
  <gml:featureMember><egb:EGB_Budynek gml:id="BU_2"><egb:idBudynku>146505_8.0001.12/3.2_BUD</egb:idBudynku><egb:rodzajWgKST>127</egb:rodzajWgKST><egb:liczbaKondygnacjiNadziemnych>1</egb:liczbaKondygnacjiNadziemnych><egb:powZabudowy>18</egb:powZabudowy><egb:dzialkaZabudowana xlink:href="DZ_1"/></egb:EGB_Budynek></gml:featureMember>
  <gml:featureMember><egb:EGB_Budynek gml:id="BU_3"><egb:idBudynku>146505_8.0002.1.1_BUD</egb:idBudynku><egb:rodzajWgKST>110</egb:rodzajWgKST><egb:dzialkaZabudowana xlink:href="DZ_3"/></egb:EGB_Budynek></gml:featureMember>
</gml:FeatureCollection>
