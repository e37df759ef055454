<styleLibrary name="Default">
  <style role="Form" backColor="#F0F0F0" foreColor="Black"/>
  <style role="Button" backColor="#E1E1E1" foreColor="Black"/>
</styleLibrary>
